using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildQualifierDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildQualifierDocument");

		public override uint ID
		{
			get
			{
				return XGuildQualifierDocument.uuID;
			}
		}

		// Whether the guild ladder has started, which shows its icon.
		public bool bHasAvailableLadderIcon { get; set; }
	}
}
