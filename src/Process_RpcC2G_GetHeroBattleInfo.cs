/*
 * Screens the hero battle info reply before use: ERR_INVALID_REQUEST is reported together with
 * this class's full name, any other non-success code shows a system tip, and only a successful
 * reply reaches the hero battle document.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_GetHeroBattleInfo
	{
		public static void OnReply(TALNEVEX.GetHeroBattleInfoArg oArg, TALNEVEX.GetHeroBattleInfoRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fun = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
            	UiUtility.singleton.OnGetInvalidRequest(fun);
				return ;
			}
			
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				UiUtility.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}			
			
			XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).SetHeroBattleInfo(oRes);
		}

		
		/// <summary>
		/// A timeout does nothing, so no tip or retry follows.
		/// </summary>
		public static void OnTimeout(TALNEVEX.GetHeroBattleInfoArg oArg)
		{
		}
	}
}
