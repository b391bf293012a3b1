/*
 * Wraps a DisplayAddItemArg message under a fixed protocol type id, encodes and decodes it with
 * protobuf-net, and sends each processed message to Process_PtcG2C_DisplayAddItem.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcG2C_DisplayAddItem : Protocol
    {
        public DisplayAddItemArg Data = new DisplayAddItemArg();
        public override uint GetProtoType()
        {
            return 55159u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<DisplayAddItemArg>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            // A fresh DisplayAddItemArg is built, so no field of the previous Data survives a
            // decode.
            Data = global::ProtoBuf.Serializer.Deserialize<DisplayAddItemArg>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_DisplayAddItem.Process(this);
        }
    }
}
