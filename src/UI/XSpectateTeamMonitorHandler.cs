/*
 * Init builds two XTeamMonitorHandler children, one over the Left node and one over the Right
 * node. OnUnload releases both before the base unload runs.
 */
namespace XMainClient.UI
{
	/// <summary>
	/// The two team panels of a watched battle, one for each side.
	/// </summary>
	internal class XSpectateTeamMonitorHandler : DlgHandlerBase
	{
		public XTeamMonitorHandler m_TeamMonitor_Left;

		public XTeamMonitorHandler m_TeamMonitor_Right;

		protected override void Init()
		{
			base.Init();
			// EnsureCreate fills the field through ref and passes this handler as the parent.
			DlgHandlerBase.EnsureCreate<XTeamMonitorHandler>(ref this.m_TeamMonitor_Left, base.transform.Find("Left"), true, this);
			DlgHandlerBase.EnsureCreate<XTeamMonitorHandler>(ref this.m_TeamMonitor_Right, base.transform.Find("Right"), true, this);
		}

		public override void OnUnload()
		{
			DlgHandlerBase.EnsureUnload<XTeamMonitorHandler>(ref this.m_TeamMonitor_Left);
			DlgHandlerBase.EnsureUnload<XTeamMonitorHandler>(ref this.m_TeamMonitor_Right);
			// The children are unloaded first, and the base class's unload runs last.
			base.OnUnload();
		}
	}
}
