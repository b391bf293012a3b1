/*
 * Passes the liveness reply to XPartnerDocument.PartnerLivenessData without checking errors here;
 * timeouts are ignored.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GetPartnerLiveness
	{
		public static void OnReply(TALNEVEX.GetPartnerLivenessArg oArg, TALNEVEX.GetPartnerLivenessRes oRes)
		{	
			XPartnerDocument.PartnerLivenessData.OnGetPartnerLivenessInfoBack(oRes);
		}

		
		public static void OnTimeout(TALNEVEX.GetPartnerLivenessArg oArg)
		{
		}
	}
}
