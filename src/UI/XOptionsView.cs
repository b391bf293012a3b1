using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The options screen, a tab at a time; the password tab shows the second password's state.
	/// </summary>
	internal class XOptionsView : DlgBase<XOptionsView, XOptionsBehaviour>
	{
		public OptionsTab CurrentTab;

		public override string fileName
		{
			get
			{
				return "GameSystem/SettingDlg";
			}
		}

		// The panel shows whether the second password is verified in this session.
		public void ShowPasswordPanel()
		{
			base.uiBehaviour.m_PasswordPanel.gameObject.SetActive(true);
			base.uiBehaviour.m_PasswordVerified.SetVisible(XOptionsDocument.Doc.IsVerifiedPassword);
		}
	}
}
