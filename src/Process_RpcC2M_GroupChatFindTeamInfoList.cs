/*
 * Looks up the group chat document by uuID and hands it the find-team reply as received; the
 * request is not passed on.
 */
namespace XMainClient
{
	class Process_RpcC2M_GroupChatFindTeamInfoList
	{
		//error==0则res一定有对应具体响应，可直接使用
		public static void OnReply(TALNEVEX.GroupChatFindTeamInfoListC2S oArg, TALNEVEX.GroupChatFindTeamInfoListS2C oRes)
		{
			GroupChatDocument doc = XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID);
			doc.ReceiveGroupChatFindTeamInfoList(oRes);
		}

		//超时
		public static void OnTimeout(TALNEVEX.GroupChatFindTeamInfoListC2S oArg)
		{
		}

	}
}
