using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The help of a system: its title and text, the string table rows SystemHelpTitle_ and
	/// SystemHelpText_ with the system's name.
	/// </summary>
	internal class XCommonHelpTipView : DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/HelpTip";
			}
		}

		public void ShowHelp(XSysDefine sys)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_Title.SetText(XStringDefineProxy.GetString("SystemHelpTitle_" + sys));
			base.uiBehaviour.m_Text.SetText(XStringDefineProxy.GetString("SystemHelpText_" + sys));
		}
	}
}
