using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The list of battles a player can watch.
	/// </summary>
	internal class SpectateView : DlgBase<SpectateView, SpectateBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/SpectateDlg";
			}
		}
	}
}
