using System.IO;
using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The share screen: the picture of what is shared, which the player saves or shares.
	/// </summary>
	internal class XShareGameView : DlgBase<XShareGameView, ShareGameBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Overseas/ShareGameDlg";
			}
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.btnSave.RegisterClickEventHandler(this.OnSaveClick);
			base.uiBehaviour.btnShare.RegisterClickEventHandler(this.OnShareClick);
			base.uiBehaviour.btnClose.RegisterClickEventHandler(this.OnCloseClick);
		}

		// The tips tell of the reward that sharing this picture still brings.
		protected override void OnShow()
		{
			base.OnShow();
			base.uiBehaviour.spTips.SetVisible(XDocuments.GetSpecificDocument<XShareGameDocument>(XShareGameDocument.uuID).IsAward());
		}

		private bool OnSaveClick(IXUIButton btn)
		{
			XShareGameDocument doc = XDocuments.GetSpecificDocument<XShareGameDocument>(XShareGameDocument.uuID);
			XSingleton<XUpdater.XUpdater>.singleton.XPlatform.SavePicture(XSingleton<XScreenShotMgr>.singleton.FilePath, doc.OnRealSave);
			return true;
		}

		private bool OnShareClick(IXUIButton btn)
		{
			XSingleton<XScreenShotMgr>.singleton.CaptureScreenshot(null);
			XSingleton<XScreenShotMgr>.singleton.ShareScreen(false);
			return true;
		}

		private bool OnCloseClick(IXUIButton btn)
		{
			this.SetVisible(false, true);
			return true;
		}

		public void Show()
		{
			this.SetVisible(true, true);
		}

		public void SetMainTexture(string path)
		{
			base.uiBehaviour.texMain.SetTexturePath(path);
		}

		// The platform has saved the picture: the screen is written to the screenshot file and the
		// player is told.
		public void OnRealSave()
		{
			XSingleton<XScreenShotMgr>.singleton.CaptureScreenshot(null);
			if (File.Exists(XSingleton<XScreenShotMgr>.singleton.FilePath))
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("SHARE_SAVE_SUCCESS"), "fece00");
			}
		}
	}
}
