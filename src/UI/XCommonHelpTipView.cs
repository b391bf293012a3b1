using System;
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

		// A system's help: the strings named for the system.
		public void ShowHelp(XSysDefine system)
		{
			this.ShowHelp(XStringDefineProxy.GetString(system.ToString() + "_HelpTitle"), XStringDefineProxy.GetString(system.ToString() + "_HelpDesc"), 40);
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			this.SetVisible(false, true);
			return true;
		}

		private Action<string> m_UiClick;

		/// <summary>
		/// The handler of a link in the help text: a click on the text gives it the link's
		/// parameter. The engine here tells no place of a click, so the first link is clicked.
		/// </summary>
		public void RegiestUiClick(Action<string> handler)
		{
			this.m_UiClick = handler;
			base.uiBehaviour.m_Content.RegisterLabelClickEventHandler(new LabelClickEventHandler(this.OnContentClicked));
		}

		private void OnContentClicked(IXUILabel label)
		{
			string text = label.GetText();
			int begin = text.IndexOf("[url=");
			int end = begin < 0 ? -1 : text.IndexOf("]", begin);
			if (this.m_UiClick != null && end > begin)
			{
				this.m_UiClick(text.Substring(begin + 5, end - begin - 5));
			}
		}
	}
}
