/*
 * Forwards the player-apply request and reply to the group-chat document without any null or
 * error-code check here.
 */
namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatPlayerApply
	{
		public static void OnReply(TALNEVEX.GroupChatPlayerApplyC2S oArg, TALNEVEX.GroupChatPlayerApplyS2C oRes)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).ReceiveGroupChatPlayerApply(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.GroupChatPlayerApplyC2S oArg)
		{
		}
	}
}
