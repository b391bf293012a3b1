using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCustomBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCustomBattleDocument");

		public override uint ID
		{
			get
			{
				return XCustomBattleDocument.uuID;
			}
		}

		// Set from the GM notice: whether this player may create rooms as a GM.
		public bool IsCreateGM { get; set; }

		public bool BountyModeRedPoint { get; set; }

		public bool CustomModeRedPoint { get; set; }
	}
}
