using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The plate over an entity's head.
	/// </summary>
	internal class XBillboardComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBillboardComponent");

		public bool Visible;

		public override uint ID
		{
			get
			{
				return XBillboardComponent.uuID;
			}
		}

		public void HideBillboard()
		{
			this.Visible = false;
		}

		// The stars shown on the plate, such as a pet's.
		public uint Stars;

		public void StarCount(uint count)
		{
			this.Stars = count;
		}
	}
}
