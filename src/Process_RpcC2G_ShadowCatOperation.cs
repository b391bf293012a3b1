/*
 * Reply and timeout entry points for the shadow cat operation, with empty bodies.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_ShadowCatOperation
	{
		public static void OnReply(ShadowCatOperationArg oArg, ShadowCatOperationRes oRes)
		{
		}

		public static void OnTimeout(ShadowCatOperationArg oArg)
		{
		}
	}
}
