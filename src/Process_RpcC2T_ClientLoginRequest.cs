/*
 * The reply and timeout handlers for the login request are both empty and act on nothing.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	class Process_RpcC2T_ClientLoginRequest
	{
		public static void OnReply(LoginArg oArg, LoginRes oRes)
		{
		}

		public static void OnTimeout(LoginArg oArg)
		{
		}
	}
}
