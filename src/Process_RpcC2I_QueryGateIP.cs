/*
 * Gives the gate address query empty reply and timeout handlers, so its results change no state
 * here.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	class Process_RpcC2I_QueryGateIP
	{
		public static void OnReply(QueryGateArg oArg, QueryGateRes oRes)
		{
		}

		public static void OnTimeout(QueryGateArg oArg)
		{
		}
	}
}
