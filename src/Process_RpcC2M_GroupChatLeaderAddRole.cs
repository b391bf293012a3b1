/*
 * Forwards the group chat leader add role request and reply together to the group chat document
 * without any checks. Timeouts are ignored.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatLeaderAddRole
	{
		public static void OnReply(TALNEVEX.GroupChatLeaderAddRoleC2S oArg, TALNEVEX.GroupChatLeaderAddRoleS2C oRes)
		{
			XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID).RecevieZMLeaderAddRole(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.GroupChatLeaderAddRoleC2S oArg)
		{
		}
	}
}
