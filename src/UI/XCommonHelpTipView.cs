using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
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

		// A system's help is the string table's row named for it.
		public void ShowHelp(XSysDefine sys)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_Content.SetText(XStringDefineProxy.GetString(sys.ToString() + "_Help"));
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			this.SetVisible(false, true);
			return true;
		}
	}
}
