/*
 * Hands both the original request and its reply for a cross GVG operation to XCrossGVGDocument,
 * without checking either first.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_CrossGvgOper
	{
		public static void OnReply(CrossGvgOperArg oArg, CrossGvgOperRes oRes)
		{
			XDocuments.GetSpecificDocument<XCrossGVGDocument>(XCrossGVGDocument.uuID).NotifyCrossGVGOper(oArg, oRes);
		}
		public static void OnTimeout(CrossGvgOperArg oArg)
		{
		}
	}
}
