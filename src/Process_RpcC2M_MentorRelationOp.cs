/*
 * Screens the mentor relation reply: a null reply shows ERR_FAILED, ERR_INVALID_REQUEST is
 * reported with this class's full name, and any other code reaches the mentorship document.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_MentorRelationOp
	{
		public static void OnReply(TALNEVEX.MentorRelationOpArg oArg, TALNEVEX.MentorRelationOpRes oRes)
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
			
			// Other failure codes pass through, so OnGetMentorshipOpReply sees them along with the
			// argument.
			XMentorshipDocument.Doc.OnGetMentorshipOpReply(oArg, oRes);
		}
		
		public static void OnTimeout(TALNEVEX.MentorRelationOpArg oArg)
		{
		}
	}
}
