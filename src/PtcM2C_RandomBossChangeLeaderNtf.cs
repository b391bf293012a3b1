/*
 * Notice that a random boss team changed leader. DeSerialize replaces Data with the protobuf-net
 * decoded payload, and Process forwards this message to Process_PtcM2C_RandomBossChangeLeaderNtf.
 * Data begins as an empty instance, so serializing before decoding writes an empty message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcM2C_RandomBossChangeLeaderNtf : Protocol
    {
        public TALNEVEX.RandomBossChangeLeaderData Data = new TALNEVEX.RandomBossChangeLeaderData();
        public override uint GetProtoType()
        {
            return (uint)22255;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossChangeLeaderData>(stream, this.Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.RandomBossChangeLeaderData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_RandomBossChangeLeaderNtf.Process(this);
        }
    }
}
