using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The team screen; its page of the player's own team is _MyTeamHandler.
	/// </summary>
	internal class XTeamView : DlgBase<XTeamView, TabDlgBehaviour>
	{
		public XMyTeamHandler _MyTeamHandler;

		public override string fileName
		{
			get
			{
				return "Team/TeamDlg";
			}
		}

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<XMyTeamHandler>(ref this._MyTeamHandler, base.uiBehaviour.transform.Find("MyTeam"), true, this);
		}

		protected override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<XMyTeamHandler>(ref this._MyTeamHandler);
			base.OnUnload();
		}
	}
}
