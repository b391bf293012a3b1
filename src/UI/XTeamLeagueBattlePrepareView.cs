using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The team league's screen before a battle; its big reward part shows while the league's
	/// reward is being shown.
	/// </summary>
	internal class XTeamLeagueBattlePrepareView : DlgBase<XTeamLeagueBattlePrepareView, XTeamLeagueBattlePrepareBehaviour>
	{
		public DlgHandlerBase BigRewardHandler;

		public override string fileName
		{
			get
			{
				return "Battle/TeamLeagueBattlePrepareDlg";
			}
		}
	}
}
