using UILib;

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

		// Set once the model is destroyed; a deprecated dummy is no longer shown or turned.
		public bool Deprecated;

		// The UI widget the model is shown in, and whether it is shown there.
		public IUIDummy Snapshot;

		public bool Visible;

		// The model's turn about its upright axis, in degrees.
		public float Rotation;

		public float Scale = 1f;

		// The animation state the model plays.
		public string State;

		// Plays the named animation and gives its length in seconds; an animation clip is art,
		// so a clip loads as a blank one of no length.
		public float SetAnimationGetLength(string anim)
		{
			this.State = anim;
			return 0f;
		}

		public void PlaySpecifiedState(string state)
		{
			this.State = state;
		}
	}
}
