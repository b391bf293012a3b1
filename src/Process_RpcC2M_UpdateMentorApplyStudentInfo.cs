/*
 * Screens the mentor apply reply in three steps. A null reply shows ERR_FAILED, and
 * ERR_INVALID_REQUEST is reported with this class's full name. Any other non-success code shows a
 * system tip, and only a successful reply, together with its argument, reaches
 * OnGetMentorshipSetting.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_UpdateMentorApplyStudentInfo
	{
		public static void OnReply(TALNEVEX.UpdateMentorApplyStudentInfoArg oArg, TALNEVEX.UpdateMentorApplyStudentInfoRes oRes)
		{
			if (oRes == null)
			{
				UiUtility.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return ;
			}
			
			if( oRes.error == ErrorCode.ERR_INVALID_REQUEST )
			{
				string fun = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				UiUtility.singleton.OnGetInvalidRequest(fun);
				return ;
			}
			
			if( oRes.error != ErrorCode.ERR_SUCCESS)
			{
				UiUtility.singleton.ShowSystemTip(oRes.error, "fece00");
				return ;
			}					
			
			XMentorshipDocument.Doc.OnGetMentorshipSetting(oArg, oRes);
		}
		
		/// <summary>
		/// A timeout is ignored, so the setting stays unchanged.
		/// </summary>
		public static void OnTimeout(TALNEVEX.UpdateMentorApplyStudentInfoArg oArg)
		{
		}
	}
}
