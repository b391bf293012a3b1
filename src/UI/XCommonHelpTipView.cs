using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// A system's help: its title and text are the string table's rows named for the system
	/// (XSys_MonsterPet_HelpTitle, XSys_MonsterPet_HelpContent).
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
			base.uiBehaviour.m_Title.SetText(XStringDefineProxy.GetString(sys + "_HelpTitle"));
			base.uiBehaviour.m_Content.SetText(XStringDefineProxy.GetString(sys + "_HelpContent"));
		}
	}
}
