using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The small chat window over the scene.
	/// </summary>
	internal class XChatSmallView : DlgBase<XChatSmallView, XChatSmallBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/ChatSmallDlg";
			}
		}

		// Set while the window stays shown though the main screen is hidden.
		public bool ForceShow { get; private set; }

		// Set while the window is kept loaded and shown but out of sight.
		public bool FakeHide { get; private set; }

		public void SetForceShow(bool show)
		{
			this.ForceShow = show;
			if (show)
			{
				base.SetVisible(true, true);
			}
		}

		public void SetFakeHide(bool hide)
		{
			this.FakeHide = hide;
			if (base.IsVisible())
			{
				base.uiBehaviour.gameObject.SetActive(!hide);
			}
		}
	}
}
