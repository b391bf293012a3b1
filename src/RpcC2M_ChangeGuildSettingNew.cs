/*
 * Pairs a guild setting change request with its reply: Serialize writes only oArg, DeSerialize
 * builds only oRes, and the reply handler later reads the announcement back from oArg.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class RpcC2M_ChangeGuildSettingNew: Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check covers
        /// that case.
        /// </summary>
        public TALNEVEX.ChangeGuildSettingRes oRes;
        public TALNEVEX.ChangeGuildSettingArg oArg = new TALNEVEX.ChangeGuildSettingArg();

        public override uint GetRpcType()
        {
            return 55897;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.ChangeGuildSettingArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.ChangeGuildSettingRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler checks the reply.
            base.Process();
            Process_RpcC2M_ChangeGuildSettingNew.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ChangeGuildSettingNew.OnTimeout(oArg);
        }
    }
}
