using XMainClient.UI.UICommon;
namespace XMainClient.UI
{
	/// <summary>
	/// The tip that UiUtility shows for a message or an error code.
	/// </summary>
	internal class XSystemTipView : DlgBase<XSystemTipView, XSystemTipBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/SystemTip";
			}
		}

		public string Color { get; private set; }

		public void ShowTip(string text, string color)
		{
			this.SetVisible(true, true);
			this.Color = color;
			base.uiBehaviour.m_Text.SetText(text);
		}
	}
}
