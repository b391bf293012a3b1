/*
 * Checks the rift first-pass reward reply in a fixed order (missing response, invalid request,
 * other errors) and returns early on any failure. Only a successful reply reaches XRiftDocument,
 * and only then is the claim recorded.
 */
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_RiftFirstPassReward
	{
		public static void OnReply(RiftFirstPassRewardArg oArg, RiftFirstPassRewardRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			// Reports the full name of this handler's declaring type,
			// XMainClient.Process_RpcC2G_RiftFirstPassReward, through reflection.
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strFunName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunName);
				return;
			}

			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}

            XRiftDocument doc = XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID);

            // For a get-reward operation, the floor is marked claimed before ResFisrtPassRwd
            // starts; other operation types skip this step.
            if (oArg.opType == RiftFirstPassOpType.Rift_FirstPass_Op_GetReward)
            {
                doc.SetFirstPassClaim((int)oArg.floor);
            }
            doc.ResFisrtPassRwd(oArg.opType, oRes);
		}
		public static void OnTimeout(RiftFirstPassRewardArg oArg)
		{
		}
	}
}
