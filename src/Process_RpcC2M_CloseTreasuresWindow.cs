/*
 * Empty reply and timeout handlers for the close treasures window call.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_CloseTreasuresWindow
	{
		public static void OnReply(CloseTreasuresWindowArg oArg, CloseTreasuresWindowRes oRes)
		{
		}

		public static void OnTimeout(CloseTreasuresWindowArg oArg)
		{
		}
	}
}
