/*
 * Handles a like reply. The document is fetched first; an error shows a tip and returns. Success
 * passes the reply to the vs-info handler together with true and the role id from the request.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_CharmShowLikeNew
	{
		public static void OnReply(CharmShowLikeArg oArg, CharmShowPkRes oRes)
		{
            var doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }
            doc.OnGetFashionShowVsInfo(oRes, true, oArg.roleid);
        }

		public static void OnTimeout(CharmShowLikeArg oArg)
		{

		}
	}
}
