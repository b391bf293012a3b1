/*
 * Protocol wrapper for the sprite change notification, typed 197. It encodes and decodes
 * SpriteChanged with protobuf-net, and Process passes this wrapper, not just Data, to the handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    //PtcG2C_SpriteChangedNtf
    internal class PtcG2C_SpriteChangedNtf : Protocol
    {
        // 服务器 -> 客户端
        public SpriteChanged Data = new SpriteChanged();

        public override uint GetProtoType()
        {
            return 197u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<SpriteChanged>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            // The decoded message replaces Data, and the handler receives the enclosing wrapper.
            Data = Serializer.Deserialize<SpriteChanged>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_SpriteChangedNtf.Process(this);
        }
    }
}
