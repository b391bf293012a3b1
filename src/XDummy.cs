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

		public float Rotation;

		public string[] Textures { get; private set; }

		public string Animation { get; private set; }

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
	}
}
