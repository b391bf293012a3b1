using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The help of a system: its text is the string table's row named for the system with "_Help".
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
			base.uiBehaviour.m_Text.SetText(XStringDefineProxy.GetString(sys.ToString() + "_Help"));
		}
	}
}
