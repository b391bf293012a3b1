using System.Collections.Generic;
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

		// The UI widget the model is shown in, and whether it is shown there.
		public IUIDummy Snapshot;

		public bool Visible;

		// The model's turn about its upright axis, in degrees.
		public float Rotation;

		// The model's scale in the snapshot.
		public float Scale = 1f;

		public string[] Textures { get; private set; }

		// The animation clip the model plays.
		public string Animation { get; private set; }

		// The animation state the model plays.
		public string State;

		public void TransforAllTexture(string[] textures)
		{
			this.Textures = textures;
		}

		// Plays the clip and gives its length. Clips are art, blank placeholders without length here.
		public float SetAnimationGetLength(string clip)
		{
			this.Animation = clip;
			return 0f;
		}

		public void ResetAnimation()
		{
			this.Animation = null;
		}

		public void PlaySpecifiedState(string state)
		{
			this.State = state;
		}

		// The fashions the model is shown wearing.
		public List<uint> DisplayFashions = new List<uint>();
	}
}
