/*
 * A question dialog: Show stores the OK handler, opens the dialog and fills its text and button
 * labels, and the longer Show also sets a Cancel handler and a "don't ask again" tick kept for
 * each kind of question in _tempTips. A click runs the stored handler if there is one, else hides
 * the dialog. OnHide drops the Cancel handler and hides the tick, so each show must set them
 * again.
 */
using System.Collections.Generic;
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
			// SetVisible loads the prefab on the first show, so uiBehaviour exists before the
			// labels below are set.
			this.SetVisible(true, true);
			base.uiBehaviour.m_Text.SetText(text);
			base.uiBehaviour.m_OkLabel.SetText(okText);
			base.uiBehaviour.m_CancelLabel.SetText(cancelText);
		}

		private bool OnOkClick(IXUIButton button)
		{
			// With a handler, the dialog is not hidden here: it stays open unless the handler
			// closes it, and the handler's result is returned.
			if (this._okHandler != null)
			{
				return this._okHandler(button);
			}
			this.SetVisible(false, true);
			return true;
		}

		private bool OnCancelClick(IXUIButton button)
		{
			if (this._cancelHandler != null)
			{
				return this._cancelHandler(button);
			}
			this.SetVisible(false, true);
			return true;
		}

		private ButtonClickEventHandler _cancelHandler;

		private XTempTipDefine _tempTipType;

		private bool _hasTempTip;

		private readonly Dictionary<XTempTipDefine, bool> _tempTips = new Dictionary<XTempTipDefine, bool>();

		// The tick "don't ask again" of the question shown with a kind of question.
		private IXUICheckBox TempTipBox
		{
			get
			{
				return base.uiBehaviour.transform.Find("Tip/TempTip").GetComponent("XUICheckBox") as IXUICheckBox;
			}
		}

		// The question with Cancel running cancelHandler and the tick kept for its kind. No caller
		// shows what the bool and the number select; nothing here depends on them.
		public void Show(string text, string okText, string cancelText, ButtonClickEventHandler okHandler, ButtonClickEventHandler cancelHandler, bool flag, XTempTipDefine tempTip, int flag2)
		{
			// The short Show runs first; the Cancel handler and the tick's kind are set after it.
			this.Show(text, okText, cancelText, okHandler);
			this._cancelHandler = cancelHandler;
			this._tempTipType = tempTip;
			this._hasTempTip = true;
			IXUICheckBox box = this.TempTipBox;
			// The check handler is cleared while bChecked takes the stored value and registered
			// again after, so only a later tick change reaches OnTempTipChecked.
			box.RegisterOnCheckEventHandler(null);
			box.bChecked = this.GetTempTip(tempTip);
			box.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(this.OnTempTipChecked));
			box.SetVisible(true);
		}

		public bool GetTempTip(XTempTipDefine type)
		{
			bool value;
			// A kind never stored leaves value at its default false, so its tick starts unchecked.
			this._tempTips.TryGetValue(type, out value);
			return value;
		}

		public void ForceSetTipsValue(XTempTipDefine type, bool value)
		{
			this._tempTips[type] = value;
		}

		private bool OnTempTipChecked(IXUICheckBox box)
		{
			// Stored under the kind set by the last longer Show.
			this._tempTips[this._tempTipType] = box.bChecked;
			return true;
		}

		protected override void OnHide()
		{
			base.OnHide();
			this._cancelHandler = null;
			// Only a longer Show turned the tick visible, so only then is it hidden again.
			if (this._hasTempTip)
			{
				this._hasTempTip = false;
				this.TempTipBox.SetVisible(false);
			}
		}

		// One button (OK only) or both.
		public void SetSingleButtonMode(bool single)
		{
			base.uiBehaviour.m_CancelButton.SetVisible(!single);
		}

		public void SetLabelsWithSymbols(string text, string okText, string cancelText)
		{
			base.uiBehaviour.m_Text.SetText(text);
			base.uiBehaviour.m_OkLabel.SetText(okText);
			base.uiBehaviour.m_CancelLabel.SetText(cancelText);
		}

		public void SetModalCallback(ButtonClickEventHandler okHandler, ButtonClickEventHandler cancelHandler)
		{
			this._okHandler = okHandler;
			this._cancelHandler = cancelHandler;
		}
	}
}
