/*
 * Forwards the leave reply to XPartnerDocument.Doc without checking errors here; a timeout does
 * nothing.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_LeavePartner
	{
		public static void OnReply(TALNEVEX.LeavePartnerArg oArg, TALNEVEX.LeavePartnerRes oRes)
		{
			XPartnerDocument.Doc.OnLeavePartnerBack(oRes);
		}
		
		public static void OnTimeout(TALNEVEX.LeavePartnerArg oArg)
		{
		}
	}
}
