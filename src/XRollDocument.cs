using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The item a roll has started for, as the server's start notice gave it.
	/// </summary>
	internal class XRollDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRollDocument");

		public override uint ID
		{
			get
			{
				return XRollDocument.uuID;
			}
		}

		public ItemBrief RollItem { get; private set; }

		public void SetRollItem(ItemBrief info)
		{
			this.RollItem = info;
		}
	}
}
