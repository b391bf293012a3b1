/*
 * Handles the bind-group reply. A null reply shows ERR_FAILED, and an invalid request is reported
 * with this class's full name, found by reflection. Every other result, failures included, goes to
 * XDragonGuildDocument.OnBindQQGroup.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_DragonGuildBindGroupReq
	{
		public static void OnReply(DragonGuildBindReq oArg, DragonGuildBindRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			XDragonGuildDocument.Doc.OnBindQQGroup(oArg, oRes);
		}

		public static void OnTimeout(DragonGuildBindReq oArg)
		{
		}
	}
}
