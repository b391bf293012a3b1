using TALNEVEX;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The harvest of a guild resource war once its resources end.
	/// </summary>
	internal class GuildMineRewardView : DlgBase<GuildMineRewardView, GuildMineRewardBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Guild/GuildMine/GuildMineReward";
			}
		}

		public QueryResWarRes RewardInfo { get; private set; }

		public void SetRewardInfo(QueryResWarRes oRes)
		{
			this.RewardInfo = oRes;
			this.SetVisible(true, true);
		}
	}
}
