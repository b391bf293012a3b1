using XUtliPoolLib;

namespace XMainClient
{
	internal class XBigMeleeEntranceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBigMeleeEntranceDocument");

		public override uint ID
		{
			get
			{
				return XBigMeleeEntranceDocument.uuID;
			}
		}

		// The ready-scene group the enter reply assigned.
		public int GroupID;
	}
}
