/*
 * Handles the join reply. A nonzero error number is cast to an ErrorCode and shown as a tip. Only
 * a zero result tells the weekly fashion show document that joining succeeded.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_CharmShowJoin
	{
		public static void OnReply(EmptyData oArg, ErrorInfo oRes)
        {
            if (oRes.errorno != 0)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip((TALNEVEX.ErrorCode)oRes.errorno, "fece00");
                return;
            }
            var doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
            doc.OnCompetitionSuccess();
        }

		public static void OnTimeout(EmptyData oArg)
		{

		}
	}
}
