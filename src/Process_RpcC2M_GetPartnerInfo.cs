/*
 * Forwards the partner info reply to XPartnerDocument.Doc unchecked; the timeout handler is empty.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GetPartnerInfo
	{
		public static void OnReply(TALNEVEX.GetPartnerInfoArg oArg, TALNEVEX.GetPartnerInfoRes oRes)
		{	
			
			XPartnerDocument.Doc.OnGetPartnerInfoBack(oRes);
		}

		
		public static void OnTimeout(TALNEVEX.GetPartnerInfoArg oArg)
		{
		}
	}
}
