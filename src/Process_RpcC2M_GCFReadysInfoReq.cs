using XUtliPoolLib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GCFReadysInfoReq
	{
		/// <summary>
		/// This is called from RpcC2M_GCFReadysInfoReq.Process with the sent argument and the
		/// reply.
		/// </summary>
		public static void OnReply(TALNEVEX.GCFReadyInfoArg oArg, TALNEVEX.GCFReadyInfoRes oRes)
		{			
		}
		
		
		public static void OnTimeout(TALNEVEX.GCFReadyInfoArg oArg)
		{
		}
	}
}
