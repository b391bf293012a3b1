using XUtliPoolLib;

namespace XMainClient
{
	internal class XRechargeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRechargeDocument");

		public override uint ID
		{
			get { return XRechargeDocument.uuID; }
		}

		// The icon put after a name for its VIP level; a role without VIP gets none.
		public static string GetVIPIconString(uint vip)
		{
			return vip == 0u ? string.Empty : XStringDefineProxy.GetString("VIP_ICON", vip);
		}
	}
}
