/*
 * Passes the clear guild territory alliance result to the guild territory document; a null result
 * shows an ERR_FAILED system tip instead.
 */
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_ClearGuildTerrAlliance
	{
        public static void OnReply(ClearGuildTerrAllianceArg oArg, ClearGuildTerrAllianceRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            XGuildTerritoryDocument xguildTerrDoc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // Any error code inside a non-null result is left to ReceiveClearGuildTerrAlliance.
            xguildTerrDoc.ReceiveClearGuildTerrAlliance(oRes);
        }

		public static void OnTimeout(ClearGuildTerrAllianceArg oArg)
		{
		}
	}
}
