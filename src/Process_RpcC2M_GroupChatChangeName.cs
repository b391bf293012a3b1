/*
 * Receives group chat change name replies and timeouts but takes no action on either.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatChangeName
	{
		public static void OnReply(TALNEVEX.GroupChatChangeNameC2S oArg, TALNEVEX.GroupChatChangeNameS2C oRes)
		{
		}

		public static void OnTimeout(TALNEVEX.GroupChatChangeNameC2S oArg)
		{
		}
	}
}
