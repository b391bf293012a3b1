/*
 * Shows the GameSystem/AnnouncementDlg dialog and puts the given text in its content label; each
 * call replaces the text before it.
 */
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The platform's announcement.
	/// </summary>
	internal class XAnnouncementView : DlgBase<XAnnouncementView, XAnnouncementBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/AnnouncementDlg";
			}
		}

		public void ShowAnnouncement(string content)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_Content.SetText(content);
		}
	}
}
