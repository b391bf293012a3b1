/*
 * Reply and timeout handlers for RpcC2G_ChooseRollReq; both bodies are empty.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_ChooseRollReq
	{
		public static void OnReply(ChooseRollReqArg oArg, ChooseRollReqRes oRes)
		{
		}

		public static void OnTimeout(ChooseRollReqArg oArg)
		{
		}
	}
}
