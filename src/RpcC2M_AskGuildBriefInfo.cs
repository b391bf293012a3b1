/*
 * RPC wrapper for the guild brief request, typed 53355. It writes oArg and decodes into oRes.
 * Process runs the base step and then the handler, which routes the reply by oArg's guildid.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2M_AskGuildBriefInfo
    internal class RpcC2M_AskGuildBriefInfo : Rpc
    {
        /// <summary>
        /// Has no initializer, so it stays null until DeSerialize assigns it; the reply handler
        /// checks for null before reading it.
        /// </summary>
        public GuildBriefRes oRes;
        public GuildBriefArg oArg = new GuildBriefArg();
        public override uint GetRpcType()
        {
            return 53355u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<GuildBriefArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<GuildBriefRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_AskGuildBriefInfo.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_AskGuildBriefInfo.OnTimeout(oArg);
        }
    }
}
