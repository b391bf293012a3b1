/*
 * Handles the send-flower reply. Invalid requests are reported by class name; otherwise the sent
 * argument and the full reply go to the flower send document.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_SendFlower
	{
		public static void OnReply(SendFlowerArg oArg, SendFlowerRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// Both objects are passed whole, so success and error handling for every other code
			// happen in OnSendFlower.
			XDocuments.GetSpecificDocument<XFlowerSendDocument>(XFlowerSendDocument.uuID).OnSendFlower(oArg, oRes);
		}

		public static void OnTimeout(SendFlowerArg oArg)
		{
		}
	}
}
