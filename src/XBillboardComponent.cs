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
	}
}
