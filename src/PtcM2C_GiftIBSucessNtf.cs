/*
 * Wraps a GiftIBBackInfo message with a fixed type id; protobuf-net encodes and decodes Data, and
 * Process sends it to Process_PtcM2C_GiftIBSucessNtf.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcM2C_GiftIBSucessNtf : Protocol
    {
        /// <summary>
        /// Preset to an empty instance so Serialize has an object to write before any decode.
        /// </summary>
        public GiftIBBackInfo Data = new GiftIBBackInfo();
        public override uint GetProtoType()
        {
            return 29707u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<GiftIBBackInfo>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            Data = global::ProtoBuf.Serializer.Deserialize<GiftIBBackInfo>(stream);
        }
        public override void Process()
        {
            Process_PtcM2C_GiftIBSucessNtf.Process(this);
        }
    }
}
