/*
 * Notice that a random boss scene ended. DeSerialize decodes the payload into Data with
 * protobuf-net, and Process then calls Process_PtcM2C_RandomBossSceneEndNtf with this message.
 * Data is created empty, so it is non-null before a payload arrives.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcM2C_RandomBossSceneEndNtf : Protocol
    {
        public TALNEVEX.RandomBossSceneEndData Data = new TALNEVEX.RandomBossSceneEndData();
        public override uint GetProtoType()
        {
            return (uint)27832;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossSceneEndData>(stream, this.Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.RandomBossSceneEndData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_RandomBossSceneEndNtf.Process(this);
        }
    }
}
