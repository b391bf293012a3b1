/*
 * Checks the star dragon info reply's result: an error is shown as a system tip and stops there,
 * otherwise the whole reply goes to the operating activity document.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_StarDragonInfo
	{
		public static void OnReply(StarDragonInfoArg oArg, StarDragonInfoRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
            XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).ResStarDragonRoll(oRes);
		}

		public static void OnTimeout(StarDragonInfoArg oArg)
		{
		}
	}
}
