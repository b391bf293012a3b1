using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// Shares a screenshot of the game.
	/// </summary>
	internal class ScreenShotShareView : DlgBase<ScreenShotShareView, ScreenShotShareBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/ScreenShotShare";
			}
		}
	}
}
