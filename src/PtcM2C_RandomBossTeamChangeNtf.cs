/*
 * Notice that the player's random boss team changed. DeSerialize replaces Data with the decoded
 * payload, and Process forwards this message to Process_PtcM2C_RandomBossTeamChangeNtf, which
 * checks Data for null before using it. Data starts as an empty instance.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcM2C_RandomBossTeamChangeNtf : Protocol
    {
        public TALNEVEX.RandomBossTeamChangeData Data = new TALNEVEX.RandomBossTeamChangeData();
        public override uint GetProtoType()
        {
            return (uint)39671;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossTeamChangeData>(stream, this.Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.RandomBossTeamChangeData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_RandomBossTeamChangeNtf.Process(this);
        }
    }
}
