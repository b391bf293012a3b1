using XMainClient.UI.UICommon;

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
		}

		protected override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<XSpectateSceneHandler>(ref this.SpectateHandler);
			base.OnUnload();
		}
	}
}
