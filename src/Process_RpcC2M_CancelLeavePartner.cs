/*
 * Hands the cancel reply to the partner document without checking its error code here; a timeout
 * does nothing.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_CancelLeavePartner
	{
		public static void OnReply(TALNEVEX.CancelLeavePartnerArg oArg, TALNEVEX.CancelLeavePartnerRes oRes)
		{	
			XPartnerDocument.Doc.OnCancleLeavePartnerBack(oRes);
		}
		
		public static void OnTimeout(TALNEVEX.CancelLeavePartnerArg oArg)
		{
		}
	}
}
