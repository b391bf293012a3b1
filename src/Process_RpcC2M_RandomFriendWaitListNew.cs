/*
 * Handles the random friend wait-list reply. Failures end early with an error display; on success
 * each candidate is written to the DemoUI message list before the friends document receives the
 * full reply.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_RpcC2M_RandomFriendWaitListNew
	{
		public static void OnReply(RandomFriendWaitListArg oArg,RandomFriendWaitListRes oRes)
		{
			if(null==oRes)
			{
				ErrorCode err=ErrorCode.ERR_FAILED;
				XSingleton<UiUtility>.singleton.ShowErrorCode(err);
				return;
			}

			if (oRes.errorcode!=ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			// Assumes name has an entry for every roleid index; for example, name ["A"] with
			// roleid [7] adds "A:7".
			for (int i = 0; i < oRes.roleid.Count; i++)
			{
				DlgBase<DemoUI, DemoUIBehaviour>.singleton.AddMessage(oRes.name[i] + ":" + oRes.roleid[i].ToString());
			}

			XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).RandomFriendRes(oRes);
		}
		
		public static void OnTimeout(RandomFriendWaitListArg oArg)
		{
		}
	}
}
