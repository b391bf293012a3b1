/*
 * Reply and timeout handlers for setting a cut page item; both do nothing.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_SetCutPageItem
	{
		public static void OnReply(SetCutPageItemArg oArg, SetCutPageItemRes oRes)
		{
		}

		public static void OnTimeout(SetCutPageItemArg oArg)
		{
		}
	}
}
