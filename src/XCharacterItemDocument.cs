using XUtliPoolLib;

namespace XMainClient
{
	internal class XCharacterItemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCharacterItemDocument");

		public override uint ID
		{
			get
			{
				return XCharacterItemDocument.uuID;
			}
		}

		// Set while the items the player gets are kept from being shown one by one.
		public bool IsBlocked { get; private set; }

		public void ToggleBlock(bool block)
		{
			this.IsBlocked = block;
		}
	}
}
