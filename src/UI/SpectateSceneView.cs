using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The screen of a player watching a battle; its counts of watchers and likes are SpectateHandler.
	/// </summary>
	internal class SpectateSceneView : DlgBase<SpectateSceneView, SpectateSceneBehaviour>
	{
		public XSpectateSceneHandler SpectateHandler;

		public override string fileName
		{
			get
			{
				return "Battle/SpectateSceneDlg";
			}
		}

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<XSpectateSceneHandler>(ref this.SpectateHandler, base.uiBehaviour.m_SpectatePanel, true, this);
			DlgHandlerBase.EnsureCreate<XSpectateTeamMonitorHandler>(ref this.SpectateTeamMonitor, base.uiBehaviour.m_TeamMonitorPanel, true, this);
		}

		protected override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<XSpectateSceneHandler>(ref this.SpectateHandler);
			DlgHandlerBase.EnsureUnload<XSpectateTeamMonitorHandler>(ref this.SpectateTeamMonitor);
			base.OnUnload();
		}

		public XSpectateTeamMonitorHandler SpectateTeamMonitor;

		// The watched roles have all left: the spectator is asked to go back to the main city, and
		// OK asks the server to take the player out of the scene.
		public void ShowBackToMainCityTips()
		{
			XSingleton<UiUtility>.singleton.ShowModalDialog(XStringDefineProxy.GetString("SPECTATE_BACK_TO_MAIN_CITY"), new ButtonClickEventHandler(this.OnBackToMainCityClicked));
		}

		private bool OnBackToMainCityClicked(IXUIButton btn)
		{
			XSingleton<UiUtility>.singleton.CloseModalDlg();
			XSingleton<XScene>.singleton.ReqLeaveScene();
			return true;
		}
	}
}
