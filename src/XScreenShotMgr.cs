using System.IO;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Screenshots: the engine writes the screen to a file, which a dialog shows and shares.
	/// </summary>
	internal class XScreenShotMgr : XSingleton<XScreenShotMgr>
	{
		public string FilePath
		{
			get
			{
				return Path.Combine(Path.GetTempPath(), "XMainClient_screenshot.png");
			}
		}

		// The file of an earlier capture goes first, so that its existence tells this one is written.
		public void CaptureScreenshot(object callback = null)
		{
			if (File.Exists(this.FilePath))
			{
				File.Delete(this.FilePath);
			}
			ScreenCapture.CaptureScreenshot(this.FilePath);
		}

		// The platform's share of the captured file. No caller shows what the flag selects;
		// nothing here depends on it.
		public void ShareScreen(bool flag)
		{
			XSingleton<XUpdater.XUpdater>.singleton.XPlatform.SharePicture(this.FilePath);
		}
	}
}
