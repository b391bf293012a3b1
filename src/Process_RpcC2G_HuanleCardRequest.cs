/*
 * Reply and timeout entry points for the Huanle card request; both bodies are empty.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_HuanleCardRequest
	{
		public static void OnReply(HuanleCardRequestArg oArg, HuanleCardRequestRes oRes)
		{
		}

		public static void OnTimeout(HuanleCardRequestArg oArg)
		{
		}
	}
}
