/*
 * Fetches the weekly fashion show document by its uuID and passes it the charm show history reply
 * as received.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_CharmShowHistory
	{
		public static void OnReply(EmptyData oArg, CharmShowHistoryRes oRes)
		{
            XWeekFashionShowDocument doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
            doc.OnGetHistory(oRes);
        }

		public static void OnTimeout(EmptyData oArg)
		{

		}
	}
}
