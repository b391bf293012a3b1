/*
 * RPC wrapper for the leave-guild request, typed 2565. It writes oArg, decodes into oRes, and
 * calls base processing before the handler, which compares oArg.roleID with the player.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2M_LeaveFromGuild
    internal class RpcC2M_LeaveFromGuild : Rpc
    {
        /// <summary>
        /// Left null until DeSerialize; the handler shows a failure tip for a null reply instead of
        /// dereferencing it.
        /// </summary>
        public LeaveGuildRes oRes;
        public LeaveGuildArg oArg = new LeaveGuildArg();
        public override uint GetRpcType()
        {
            return 2565u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<LeaveGuildArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<LeaveGuildRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_LeaveFromGuild.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_LeaveFromGuild.OnTimeout(oArg);
        }
    }
}
