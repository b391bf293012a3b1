using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The result screen a spectator sees when the watched battle ends.
	/// </summary>
	internal class SpectateLevelRewardView : DlgBase<SpectateLevelRewardView, SpectateLevelRewardBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Battle/SpectateLevelRewardDlg";
			}
		}
	}
}
