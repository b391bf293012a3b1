/*
 * Forwards a fetched mail reply to the mail document. A null reply is dropped with no message, and
 * timeouts do nothing.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_FetchMail
	{

		public static void OnReply(FetchMailArg oArg, FetchMailRes oRes)
		{
			if (oRes == null)
			{
				return;
			}
			XDocuments.GetSpecificDocument<XMailDocument>(XMailDocument.uuID).ResMailInfo(oRes);
		}

		public static void OnTimeout(FetchMailArg oArg)
		{
		}
	}
}
