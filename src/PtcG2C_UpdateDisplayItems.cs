/*
 * Wraps an UpdateDisplayItems payload under a fixed type id, serializing Data with protobuf-net
 * and passing the whole message to Process_PtcG2C_UpdateDisplayItems when processed.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcG2C_UpdateDisplayItems : Protocol
    {
        public UpdateDisplayItems Data = new UpdateDisplayItems();
        public override uint GetProtoType()
        {
            return 12217u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<UpdateDisplayItems>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            // The decoded object replaces Data outright.
            Data = global::ProtoBuf.Serializer.Deserialize<UpdateDisplayItems>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_UpdateDisplayItems.Process(this);
        }
    }
}
