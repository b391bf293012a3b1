/*
 * Wraps an IBGiftIcon message under a fixed type id; Data is read and written with protobuf-net
 * and handed to Process_PtcM2C_IBGiftIconNtf on Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcM2C_IBGiftIconNtf : Protocol
    {
        public IBGiftIcon Data = new IBGiftIcon();
        public override uint GetProtoType()
        {
            return 44659u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<IBGiftIcon>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            // Reads from the stream's current position and swaps in the new object.
            Data = global::ProtoBuf.Serializer.Deserialize<IBGiftIcon>(stream);
        }
        public override void Process()
        {
            Process_PtcM2C_IBGiftIconNtf.Process(this);
        }
    }
}
