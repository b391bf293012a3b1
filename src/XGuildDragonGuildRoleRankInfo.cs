/*
 * Per-role dragon guild ranking: the list is tagged GuildBossRoleRank and makes
 * XGuildDragonGuildRoleRankInfo rows. Each row keeps damage as value plus a time, and ProcessData
 * formats the display text once so that GetValue returns the cached string.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	public class XGuildDragonGuildRoleRankList : XBaseRankList
	{
		public XGuildDragonGuildRoleRankList()
		{
			type = XRankType.GuildBossRoleRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XGuildDragonGuildRoleRankInfo();
		}
	}

	public class XGuildDragonGuildRoleRankInfo : XBaseRankInfo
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
			// When time is uint.MaxValue, the text shows the damage under RANK_DAMAGE; any other
			// value is formatted as a duration under RANK_KILL.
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
