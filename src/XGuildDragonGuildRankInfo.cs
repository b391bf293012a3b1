/*
 * Guild-level dragon guild ranking: the list is tagged GuildBossRank and makes
 * XGuildDragonGuildRankInfo rows. Each row keeps damage as value plus a time, and ProcessData
 * builds the display text once so that GetValue only returns the cached string.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	public class XGuildDragonGuildRankList : XBaseRankList
	{
		public XGuildDragonGuildRankList()
		{
			type = XRankType.GuildBossRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XGuildDragonGuildRankInfo();
		}
	}

	public class XGuildDragonGuildRankInfo : XBaseRankInfo
	{
		public uint time;

		private string _value;

		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			formatname = XTitleDocument.GetTitleWithFormat(data.titleID, data.RoleName);
			id = data.RoleId;
			rank = data.Rank;
			value = (ulong)data.damage;
			time = data.time;
			// A time equal to uint.MaxValue selects the RANK_DAMAGE text with formatted damage;
			// any other time is shown as a duration under RANK_KILL.
			if (time == uint.MaxValue)
			{
				_value = XStringDefineProxy.GetString("RANK_DAMAGE", new object[1] { XSingleton<UiUtility>.singleton.NumberFormat(value, false) });
			}
			else
			{
				_value = XStringDefineProxy.GetString("RANK_KILL", new object[1] { XSingleton<UiUtility>.singleton.TimeDuarationFormatString((int)time, 5) });
			}
		}

		public override string GetValue()
		{
			return _value;
		}
	}
}
