using System.Collections.Generic;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The test console: the messages the game adds to it, one a line.
	/// </summary>
	internal class DemoUI : DlgBase<DemoUI, DemoUIBehaviour>
	{
		public readonly List<string> Messages = new List<string>();

		public override string fileName
		{
			get
			{
				return "Common/DemoUI";
			}
		}

		public void AddMessage(string message)
		{
			this.Messages.Add(message);
			if (this.IsVisible())
			{
				base.uiBehaviour.m_Text.SetText(string.Join("\n", this.Messages));
			}
		}

		protected override void OnShow()
		{
			base.OnShow();
			base.uiBehaviour.m_Text.SetText(string.Join("\n", this.Messages));
		}
	}
}
