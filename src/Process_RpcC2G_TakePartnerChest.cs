/*
 * Passes the reply to the partner liveness handler together with the requested chest index, read
 * from the argument and cast to int; timeouts are ignored.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_TakePartnerChest
	{
		public static void OnReply(TALNEVEX.TakePartnerChestArg oArg, TALNEVEX.TakePartnerChestRes oRes)
		{	
			XPartnerDocument.PartnerLivenessData.OnTakePartnerChestBack((int)oArg.index, oRes);
		}

		
		public static void OnTimeout(TALNEVEX.TakePartnerChestArg oArg)
		{
		}
	}
}
