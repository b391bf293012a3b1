/*
 * Reply and timeout handlers for setting a cut page profession; neither takes any action.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_SetCutPageProfession
	{
		public static void OnReply(SetCutPageProfessionArg oArg, SetCutPageProfessionRes oRes)
		{
		}

		public static void OnTimeout(SetCutPageProfessionArg oArg)
		{
		}
	}
}
