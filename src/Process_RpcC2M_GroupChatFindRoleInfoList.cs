/*
 * Looks up the group chat document by uuID and hands it the find-role reply as received; the
 * request is not passed on.
 */
namespace XMainClient
{
	class Process_RpcC2M_GroupChatFindRoleInfoList
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.GroupChatFindRoleInfoListC2S oArg, TALNEVEX.GroupChatFindRoleInfoListS2C oRes)
		{
			GroupChatDocument doc = XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID);
			doc.ReceiveGroupChatFindRoleInfoList(oRes);
		}

		//超时
		public static void OnTimeout(TALNEVEX.GroupChatFindRoleInfoListC2S oArg)
		{
		}

	}
}
