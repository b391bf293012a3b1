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
