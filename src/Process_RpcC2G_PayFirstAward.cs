/*
 * Routes the PayFirstAward RPC reply to XWelfareDocument.OnGetPayFirstAward; a timeout takes no
 * action.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_PayFirstAward
	{
		public static void OnReply(PayFirstAwardArg oArg, PayFirstAwardRes oRes)
		{
            // There is no null or error-code check here, so OnGetPayFirstAward receives every
            // reply as it is.
            XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).OnGetPayFirstAward(oRes);
		}

		public static void OnTimeout(PayFirstAwardArg oArg)
		{
		}
	}
}
