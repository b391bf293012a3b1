/*
 * Requests guild integral info under RPC id 56762. oRes has no initial value and is set only by
 * DeSerialize, so the reply handler treats null as a failure and shows ERR_FAILED; otherwise the
 * arena document's ReceiveIntegralBattleInfo gets the result.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_GetGuildIntegralInfo : Rpc
    {
        public TALNEVEX.GetGuildIntegralInfoArg oArg = new TALNEVEX.GetGuildIntegralInfoArg();
        /// <summary>
        /// Left null until a reply is decoded; OnReply relies on that to detect a missing reply.
        /// </summary>
        public TALNEVEX.GetGuildIntegralInfoRes oRes;
        public RpcC2M_GetGuildIntegralInfo():base()
        {
        }

        public override uint GetRpcType()
        {
            return 56762;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetGuildIntegralInfoRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetGuildIntegralInfo.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetGuildIntegralInfo.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_GetGuildIntegralInfo
    {
        public static void OnReply(TALNEVEX.GetGuildIntegralInfoArg oArg, TALNEVEX.GetGuildIntegralInfoRes oRes)
        {
            // Null means no decoded reply; the generic ERR_FAILED code is shown and the document
            // is left untouched.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            // Calls the ReceiveIntegralBattleInfo overload for GetGuildIntegralInfoRes;
            // getintegralbattleInfo calls the same name with its own result type.
            doc.ReceiveIntegralBattleInfo(oRes);
        }
        public static void OnTimeout(TALNEVEX.GetGuildIntegralInfoArg oArg)
        {
        }
    }
}
