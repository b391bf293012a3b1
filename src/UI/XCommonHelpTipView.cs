using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The help of a system: its text is the string table's row named for the system ("XSys_GuildFish_Help").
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
			base.SetVisible(true, true);
			base.uiBehaviour.m_Content.SetText(XStringDefineProxy.GetString(sys.ToString() + "_Help"));
		}
	}
}
