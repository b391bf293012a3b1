/*
 * Empty reply and timeout handlers for the C2M charm show like call.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2M_CharmShowLike
	{
		public static void OnReply(CharmShowLikeArg oArg, CharmShowPkRes oRes)
		{

		}

		public static void OnTimeout(CharmShowLikeArg oArg)
		{

		}
	}
}
