/*
 * On a successful info reply, the anniversary treasure document is initialised from the count and
 * reward list in oRes.data. Any error only shows a tip and leaves the document as it was.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GetTreasuresInfo
	{
		public static void OnReply(GetTreasuresInfoArg oArg, GetTreasuresInfoRes oRes)
		{
            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XAnniversaryTreasureDocument document = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
                document.InitServerData(oRes.data.count, oRes.data.reward);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
		}

		public static void OnTimeout(GetTreasuresInfoArg oArg)
		{
		}
	}
}
