/*
 * Holds one red-point flag, QQVipRedPoint, which other code sets and reads.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPlatformAbilityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPlatformAbilityDocument");

		public override uint ID
		{
			get
			{
				return XPlatformAbilityDocument.uuID;
			}
		}

		public bool QQVipRedPoint { get; set; }
	}
}
