using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// A question with an OK and a Cancel button; OK runs the handler it was shown with.
	/// </summary>
	internal class ModalDlg : DlgBase<ModalDlg, ModalDlgBehaviour>
	{
		private ButtonClickEventHandler _okHandler;

		public override string fileName
		{
			get
			{
				return "GameSystem/ModalDlg";
			}
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_OkButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnOkClick));
			base.uiBehaviour.m_CancelButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCancelClick));
		}

		public void Show(string text, string okText, string cancelText, ButtonClickEventHandler okHandler)
		{
			this._okHandler = okHandler;
			this.SetVisible(true, true);
			base.uiBehaviour.m_Text.SetText(text);
			base.uiBehaviour.m_OkLabel.SetText(okText);
			base.uiBehaviour.m_CancelLabel.SetText(cancelText);
		}

		private bool OnOkClick(IXUIButton button)
		{
			if (this._okHandler != null)
			{
				return this._okHandler(button);
			}
			this.SetVisible(false, true);
			return true;
		}

		private bool OnCancelClick(IXUIButton button)
		{
			this.SetVisible(false, true);
			return true;
		}
	}
}
