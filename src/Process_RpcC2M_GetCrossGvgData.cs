/*
 * Passes the cross GVG data reply straight to XCrossGVGDocument; no null or error check happens
 * here.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_GetCrossGvgData
	{
		public static void OnReply(GetCrossGvgDataArg oArg, GetCrossGvgDataRes oRes)
		{
			XDocuments.GetSpecificDocument<XCrossGVGDocument>(XCrossGVGDocument.uuID).ReceiveCrossGVGData(oRes);
		}
		public static void OnTimeout(GetCrossGvgDataArg oArg)
		{
		}
	}
}
