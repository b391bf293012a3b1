/*
 * Forwards the leader-review request and reply to the group-chat document with no null or
 * error-code check in this file.
 */
namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatLeaderReview
	{
		public static void OnReply(TALNEVEX.GroupChatLeaderReviewC2S oArg, TALNEVEX.GroupChatLeaderReviewS2C oRes)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ReceiveGroupChatLeaderReview(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.GroupChatLeaderReviewC2S oArg)
		{
		}
	}
}
