/*
 * For record replies, success passes the record list together with the request's op value to
 * RefreshRecord, so the document knows which operation asked. Any error shows a system tip
 * instead.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GetTreasuresRecord
	{
		public static void OnReply(GetTreasuresRecordArg oArg, GetTreasuresRecordRes oRes)
		{
            if (oRes.error == TALNEVEX.ErrorCode.ERR_SUCCESS)
            {
                XAnniversaryTreasureDocument doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
                doc.RefreshRecord(oRes.record, oArg.op);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
		}

		public static void OnTimeout(GetTreasuresRecordArg oArg)
		{
		}
	}
}
