using XMainClient.UI.UICommon;
using TALNEVEX;
using UILib;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class UiUtility : XSingleton<UiUtility>
	{
		public void ShowSystemTip(string text, string color = "fece00")
		{
			DlgBase<XSystemTipView, XSystemTipBehaviour>.singleton.ShowTip(text, color);
		}

		// An error code's text is the string table's row named for it.
		public void ShowSystemTip(ErrorCode errcode, string color = "fece00")
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(errcode.ToString()), color);
		}

		public void ShowErrorCode(ErrorCode errcode)
		{
			this.ShowSystemTip(errcode, "fece00");
		}

		public void OnGetInvalidRequest(string request)
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(ErrorCode.ERR_INVALID_REQUEST.ToString(), request), "fece00");
		}

		public void ShowModalDialog(string label, string firstBtn, string secondBtn, ButtonClickEventHandler handler)
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.Show(label, firstBtn, secondBtn, handler);
		}
	}
}
