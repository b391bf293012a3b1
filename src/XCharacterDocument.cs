using XUtliPoolLib;

namespace XMainClient
{
	internal class XCharacterDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCharacterDocument");

		public override uint ID
		{
			get
			{
				return XCharacterDocument.uuID;
			}
		}

		// The player's own attributes.
		public static XAttributes GetCharacterAttr()
		{
			return XSingleton<XAttributeMgr>.singleton.XPlayerData;
		}

		// The player's power point, kept in the attributes.
		public static ulong GetCharacterPPT()
		{
			return (ulong)XCharacterDocument.GetCharacterAttr().GetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic);
		}
	}
}
