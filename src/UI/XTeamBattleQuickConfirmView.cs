using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The confirm dialog of a quick team battle.
	/// </summary>
	internal class XTeamBattleQuickConfirmView : DlgBase<XTeamBattleQuickConfirmView, XTeamBattleQuickConfirmBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Team/TeamBattleQuickConfirmDlg";
			}
		}
	}
}
