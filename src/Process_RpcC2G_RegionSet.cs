/*
 * Shows the error code from the region-set reply every time, then opens the all-rank fashion view
 * only when that code is ERR_SUCCESS. On failure the view stays as it was.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_RpcC2G_RegionSet
	{
		public static void OnReply(RegionArg oArg, RegionRes oRes)
		{
            XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton.SetVisible(true);
            }
		}

		public static void OnTimeout(RegionArg oArg)
		{

		}
	}
}
