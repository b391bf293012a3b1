using TALNEVEX;
using UILib;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The rank panel of a boss fight: the boss's life and the fighters, and the rank list of the
	/// source document.
	/// </summary>
	internal class XWorldBossDamageRankHandler : DlgHandlerBase
	{
		public IRankSource RankSource;

		public RankeType RankType;

		private IXUILabel m_BossHp;

		private IXUILabel m_EnterCount;

		private IXUILabel m_GuildMemberCount;

		private IXUIWrapContent m_WrapContent;

		private IXUILabel m_EmptyRank;

		protected override void Init()
		{
			base.Init();
			this.m_BossHp = base.transform.Find("BattleInfo/BossHp").GetComponent<IXUILabel>();
			this.m_EnterCount = base.transform.Find("BattleInfo/EnterCount").GetComponent<IXUILabel>();
			this.m_GuildMemberCount = base.transform.Find("BattleInfo/GuildMemberCount").GetComponent<IXUILabel>();
			this.m_WrapContent = base.transform.Find("RankList/WrapContent").GetComponent<IXUIWrapContent>();
			this.m_EmptyRank = base.transform.Find("RankList/EmptyRank").GetComponent<IXUILabel>();
		}

		// The boss's life as a whole percent of its most, and how many have entered.
		public void RefreshBattleNumInfo(RandomBossInfo info)
		{
			int hp = info.maxhp > 0f ? (int)(info.currenthp / info.maxhp * 100f) : 0;
			this.m_BossHp.SetText(hp + "%");
			this.m_EnterCount.SetText(info.entercnt.ToString());
		}

		public void SetGuildMemberCountNew(uint count)
		{
			this.m_GuildMemberCount.SetText(count.ToString());
		}

		public void RefreshPage()
		{
			XBaseRankList rankList = this.RankSource == null ? null : this.RankSource.GetRankList(this.RankType);
			int count = rankList == null ? 0 : rankList.rankList.Count;
			this.m_EmptyRank.SetVisible(count == 0);
			this.m_WrapContent.SetContentCount(count, false);
		}
	}
}
