/*
 * Handles a star dragon roll reply: an error shows a tip and stops; on success the show-get-item
 * document's item queue is cleared first, then the rolled items, result, luck, total count and
 * luck index go to the operating activity document.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_StarDragonRoll
	{
		public static void OnReply(StarDragonRollArg oArg, StarDragonRollRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			XDocuments.GetSpecificDocument<XShowGetItemDocument>(XShowGetItemDocument.uuID).ClearItemQueue();
			// The result, luck and total count are cast to int for the document call; the items
			// and luck index pass unchanged.
			XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).ResnowLottery(oRes.items, (int)oRes.result, (int)oRes.luck, (int)oRes.total_count, oRes.luck_index);
		}

		public static void OnTimeout(StarDragonRollArg oArg)
		{
		}
	}
}
