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
	}
}
