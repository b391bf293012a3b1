/*
 * Handles the add-friend reply. A null reply shows a generic failure code. Otherwise the friends
 * document receives the server's error code and the friend role id from the original request, even
 * when that code reports a failure.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_AddFriendNew
	{

		public static void OnReply(AddFriendArg oArg, AddFriendRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XFriendsDocument specificDocument = XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID);
			specificDocument.AddFriendRes(oRes.errorcode, oArg.friendroleid);
		}

		public static void OnTimeout(AddFriendArg oArg)
		{
		}
	}
}
