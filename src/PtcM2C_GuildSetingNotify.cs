/*
 * Carries a GuildSettingChanged message: DeSerialize swaps Data for a newly decoded object, and
 * Process then hands this whole wrapper to the static guild-setting handler.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class PtcM2C_GuildSetingNotify: Protocol
    {
        /// <summary>
        /// Replaced by DeSerialize; the empty starting instance only matters if it is serialized
        /// before decoding.
        /// </summary>
        public TALNEVEX.GuildSettingChanged Data = new TALNEVEX.GuildSettingChanged();

        public override uint GetProtoType()
        {
            return 21944;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GuildSettingChanged>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.GuildSettingChanged>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_GuildSetingNotify.Process(this);
        }
    }
}
