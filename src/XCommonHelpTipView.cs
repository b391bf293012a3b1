using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// A help text with its title; its close button hides it.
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

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_Close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseClicked));
		}

		// No caller shows what the number selects; nothing here depends on it.
		public void ShowHelp(string title, string content, int flag)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_Title.SetText(title);
			base.uiBehaviour.m_Content.SetText(content);
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			this.SetVisible(false, true);
			return true;
		}

		// The help of a system is the string table's pair of rows named after it.
		public void ShowHelp(XSysDefine sys)
		{
			this.ShowHelp(XStringDefineProxy.GetString(sys + "_HelpTitle"), XStringDefineProxy.GetString(sys + "_HelpContent"), 0);
		}
	}
}
