using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRechargeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRechargeDocument");

		public override uint ID
		{
			get
			{
				return XRechargeDocument.uuID;
			}
		}

		// Whether prices are shown with the extra package's points; nothing in this build turns it on.
		public static bool IsExPackageUsed;

		// Hands the order to the platform's payment. What is bought comes from the server once it is
		// paid, never from this answer.
		public void SDKRecharge(int price, string paramID, PayParamType type)
		{
			if (!XSingleton<XUpdater.XUpdater>.singleton.XPlatform.Pay(price, paramID, type.ToString()))
			{
				XSingleton<XDebug>.singleton.AddWarningLog("payment not made: ", paramID);
			}
		}

		// The icon put after a name for its VIP level; a role without VIP gets none.
		public static string GetVIPIconString(uint vip)
		{
			return vip == 0u ? string.Empty : XStringDefineProxy.GetString("VIP_ICON", vip);
		}

		// Buys a limited gift through the platform's payment, as SDKRecharge does; the gift comes
		// from the server once it is paid.
		public void XIAPBuyLimitGift(string paramID, int price)
		{
			this.SDKRecharge(price, paramID, PayParamType.PAY_PARAM_LIST);
		}


		// The VIP level gifts bought.
		public List<uint> BoughtVIPGifts { get; } = new List<uint>();

		public void OnGetVIPGift(uint vipLevel)
		{
			if (!this.BoughtVIPGifts.Contains(vipLevel))
			{
				this.BoughtVIPGifts.Add(vipLevel);
			}
		}
	}
}
