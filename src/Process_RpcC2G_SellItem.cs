using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_SellItem
	{
		// The bag's own update takes the item out; a refusal shows its reason.
		public static void OnReply(SellItemArg oArg, SellItemRes oRes)
		{
			if (oRes == null)
			{
				return;
			}
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
			}
		}

		public static void OnTimeout(SellItemArg oArg)
		{
			// Unanswered, the item stays in the bag as it was; there is nothing to show.
		}
	}
}
