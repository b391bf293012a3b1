/*
 * Notice that a random boss scene changed. Data is filled by DeSerialize through protobuf-net,
 * Serialize writes it back out, and Process hands this message to
 * Process_PtcM2C_RandomBossSceneChangeNtf. Data starts as a fresh empty instance.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcM2C_RandomBossSceneChangeNtf : Protocol
    {
        public TALNEVEX.RandomBossSceneChangeData Data = new TALNEVEX.RandomBossSceneChangeData();
        public override uint GetProtoType()
        {
            return (uint)37750;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossSceneChangeData>(stream, this.Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.RandomBossSceneChangeData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_RandomBossSceneChangeNtf.Process(this);
        }
    }
}
