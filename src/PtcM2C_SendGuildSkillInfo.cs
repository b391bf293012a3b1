/*
 * Protocol wrapper for guild skill data, typed 55907. It reads and writes GuildSkillAllData with
 * protobuf-net and passes itself to the handler on Process.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    // PtcM2C_SendGuildSkillInfo
    internal class PtcM2C_SendGuildSkillInfo : Protocol
    {
        public GuildSkillAllData Data = new GuildSkillAllData();
        public override uint GetProtoType()
        {
            return 55907u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<GuildSkillAllData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            // The handler forwards this newly assigned Data object, not the wrapper, to the guild
            // skill document.
            Data = Serializer.Deserialize<GuildSkillAllData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_SendGuildSkillInfo.Process(this);
        }
    }
}
