/*
 * Carries a GuildSkillAllData message: DeSerialize swaps Data for a newly decoded object, and
 * Process then hands this wrapper to the static guild skill handler.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class PtcM2C_NotifyGuildSkillData: Protocol
    {
        /// <summary>
        /// Replaced by DeSerialize; the empty starting instance only matters if it is serialized
        /// before decoding.
        /// </summary>
        public TALNEVEX.GuildSkillAllData Data = new TALNEVEX.GuildSkillAllData();

        public override uint GetProtoType()
        {
            return 2458;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GuildSkillAllData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.GuildSkillAllData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_NotifyGuildSkillData.Process(this);
        }
    }
}
