/*
 * Screens a dragon group role list reply before handing it, with its request, to the dragon
 * partner document. A null reply shows a generic failure code, and an invalid-request code reports
 * this class's name. Any other code reaches the document, error codes included.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_DragonGroupRoleList
	{
		public static void OnReply(TALNEVEX.DragonGroupRoleListC2S oArg, TALNEVEX.DragonGroupRoleListS2C oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// FullName is XMainClient.Process_RpcC2G_DragonGroupRoleList, because
				// ReflectedType is the class declaring this method.
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XDragonPartnerDocument specificDocument = XDocuments.GetSpecificDocument<XDragonPartnerDocument>(XDragonPartnerDocument.uuID);
			if (specificDocument != null)
			{
				specificDocument.OnReqDragonGropRoleInfo(oArg, oRes);
			}
		}

		public static void OnTimeout(TALNEVEX.DragonGroupRoleListC2S oArg)
		{
		}
	}
}
