/*
 * Requests the resource-war role ranking under RPC id 27001. The reply handler rejects a missing
 * reply with ERR_FAILED and otherwise hands the decoded ResWarRoleRankRes to the guild mine main
 * document's OnGetRankInfo, the same document the ResWar brief and state notifications update.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_QueryResWarRoleRank : Rpc
    {
        public TALNEVEX.ResWarRoleRankArg oArg = new TALNEVEX.ResWarRoleRankArg();
        /// <summary>
        /// Starts null; only DeSerialize assigns it, which is what the null check in OnReply tests.
        /// </summary>
        public TALNEVEX.ResWarRoleRankRes oRes;
        public RpcC2M_QueryResWarRoleRank():base()
        {
        }

        public override uint GetRpcType()
        {
            return 27001;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarRoleRankRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_QueryResWarRoleRank.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_QueryResWarRoleRank.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_QueryResWarRoleRank
    {
        public static void OnReply(TALNEVEX.ResWarRoleRankArg oArg, TALNEVEX.ResWarRoleRankRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XGuildMineMainDocument doc = XDocuments.GetSpecificDocument<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
            // No error code is checked before the hand-off, so the document gets the reply
            // whatever it reports.
            doc.OnGetRankInfo(oRes);
        }
        public static void OnTimeout(TALNEVEX.ResWarRoleRankArg oArg)
        {
        }
    }
}
