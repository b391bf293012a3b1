/*
 * The reply handler and the timeout handler are both empty, so any result of this request is
 * discarded.
 */
using XUtliPoolLib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GCFCommonReq
	{
		public static void OnReply(TALNEVEX.GCFCommonArg oArg, TALNEVEX.GCFCommonRes oRes)
		{			
		}
		
		
		public static void OnTimeout(TALNEVEX.GCFCommonArg oArg)
		{
		}
	}
}
