using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The screen of a lost guild arena battle.
	/// </summary>
	internal class GuildArenaDefeatDlg : DlgBase<GuildArenaDefeatDlg, GuildArenaDefeatBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Guild/GuildArena/GuildArenaDefeatDlg";
			}
		}
	}
}
