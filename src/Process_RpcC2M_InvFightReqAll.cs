/*
 * Screens the PK invitation reply: a null reply shows the generic ERR_FAILED error,
 * ERR_INVALID_REQUEST is reported with this class's full name, and everything else reaches the PK
 * invitation document.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_InvFightReqAll
	{
		public static void OnReply(TALNEVEX.InvFightArg oArg, TALNEVEX.InvFightRes oRes)
		{
			if (oRes == null)
			{
				UiUtility.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return ;
			}
			
			if( oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST )
			{
				string fun = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				UiUtility.singleton.OnGetInvalidRequest(fun);
				return ;
			}
			
			// Other failure codes still arrive here, so OnGetPKInfo, which also gets the argument,
			// must cope with them.
			XDocuments.GetSpecificDocument<XPKInvitationDocument>(XPKInvitationDocument.uuID).OnGetPKInfo(oArg, oRes);
		}
		
		public static void OnTimeout(TALNEVEX.InvFightArg oArg)
		{
		}
	}
}
