using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// A model shown with an outlook, such as a role on the character select stage.
	/// </summary>
	internal class XDummy : XEntity
	{
		public uint PresentID;

		public uint TypeID;

		public XOutlookData Outlook;

		public XBillboardComponent BillBoard
		{
			get
			{
				return this.GetXComponent(XBillboardComponent.uuID) as XBillboardComponent;
			}
		}

		public XEquipComponent Equipment
		{
			get
			{
				return this.GetXComponent(XEquipComponent.uuID) as XEquipComponent;
			}
		}

		// The fashions the model is shown wearing.
		public List<uint> DisplayFashions = new List<uint>();
	}
}
