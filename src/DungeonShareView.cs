using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The screen that shares what the player just got.
	/// </summary>
	internal class DungeonShareView : DlgBase<DungeonShareView, DungeonShareBehavior>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/DungeonShareDlg";
			}
		}
	}
}
