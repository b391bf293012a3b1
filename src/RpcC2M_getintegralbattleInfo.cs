/*
 * Requests integral battle info under RPC id 27825. A null reply shows ERR_FAILED; otherwise the
 * decoded getintegralbattleInfores goes to the guild arena document's ReceiveIntegralBattleInfo,
 * the same method name RpcC2M_GetGuildIntegralInfo calls with its own result type.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_getintegralbattleInfo : Rpc
    {
        public TALNEVEX.getintegralbattleInfoarg oArg = new TALNEVEX.getintegralbattleInfoarg();
        /// <summary>
        /// Only DeSerialize assigns this; before a reply it is null.
        /// </summary>
        public TALNEVEX.getintegralbattleInfores oRes;
        public RpcC2M_getintegralbattleInfo():base()
        {
        }

        public override uint GetRpcType()
        {
            return 27825;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.getintegralbattleInfores>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_getintegralbattleInfo.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            // Passes only the argument on timeout; the args object is not forwarded.
            Process_RpcC2M_getintegralbattleInfo.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_getintegralbattleInfo
    {
        public static void OnReply(TALNEVEX.getintegralbattleInfoarg oArg, TALNEVEX.getintegralbattleInfores oRes)
        {
            if (oRes == null)
            {
                // Shown through ShowErrorCode, not as a system tip, matching the other arena
                // requests.
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            // No error code is checked, so the document receives any decoded reply.
            doc.ReceiveIntegralBattleInfo(oRes);
        }
        public static void OnTimeout(TALNEVEX.getintegralbattleInfoarg oArg)
        {
        }
    }
}
