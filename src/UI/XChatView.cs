using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The chat screen: how many more times the player may speak in the world channel today.
	/// </summary>
	internal class XChatView : DlgBase<XChatView, XChatBehaviour>
	{
		public uint _worldSpeadTimes;

		public override string fileName
		{
			get
			{
				return "GameSystem/ChatDlg";
			}
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefeshWorldSpeakTimes();
		}

		// The count is kept while the screen is closed and shown when it opens.
		public void RefeshWorldSpeakTimes()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_WorldSpeakTimes.SetText(this._worldSpeadTimes.ToString());
		}
	}
}
