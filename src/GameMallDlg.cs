using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The game mall's dialog.
	/// </summary>
	internal class GameMallDlg : DlgBase<GameMallDlg, TabDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/GameMallDlg";
			}
		}
	}
}
