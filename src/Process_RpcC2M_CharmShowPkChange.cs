/*
 * Handles a pk change reply. An error shows a tip and returns. Success sends the reply to the
 * vs-info handler with true, role id 0 and false, because the empty request carries no role.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_CharmShowPkChange
	{
		public static void OnReply(EmptyData oArg, CharmShowPkRes oRes)
		{
            XWeekFashionShowDocument doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }

            doc.OnGetFashionShowVsInfo(oRes, true, 0, false);
        }

		public static void OnTimeout(EmptyData oArg)
		{

		}
	}
}
