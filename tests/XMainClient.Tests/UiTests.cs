/*
 * Checks the tip and modal dialog helpers of UiUtility without a server. Tips must show the
 * string-table text for an error code, plain text as given, and the invalid-request text with the
 * handler name. The modal test presses OK, which hands that button to the handler, then Cancel,
 * which closes the dialog.
 */
using XMainClient.UI.UICommon;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class UiTests
	{
		[Fact]
		public void TipsShowTheTextOfTheStringTable()
		{
			GameStart.Start();
			XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
			Assert.Equal("Operation failed", GameStart.TipText);
			XSingleton<UiUtility>.singleton.ShowSystemTip("plain text", "fece00");
			Assert.Equal("plain text", GameStart.TipText);
			XSingleton<UiUtility>.singleton.OnGetInvalidRequest("XMainClient.Process_RpcX");
			Assert.Equal("The request was refused: XMainClient.Process_RpcX", GameStart.TipText);
		}

		[Fact]
		public void ModalDialogShowsItsButtonsAndOkRunsTheHandler()
		{
			GameStart.Start();
			IXUIButton pressed = null;
			XSingleton<UiUtility>.singleton.ShowModalDialog("sure?", "Yes", "No", b => { pressed = b; return true; });
			ModalDlgBehaviour modal = DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.uiBehaviour;
			Assert.Equal("sure?", modal.m_Text.GetText());
			Assert.Equal("Yes", modal.m_OkLabel.GetText());
			Assert.Equal("No", modal.m_CancelLabel.GetText());
			// SendMessage runs the button's OnClick the way a click would.
			modal.m_OkButton.gameObject.SendMessage("OnClick");
			Assert.Same(modal.m_OkButton, pressed);
			modal.m_CancelButton.gameObject.SendMessage("OnClick");
			Assert.False(DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.IsVisible());
		}
	}
}
