/*
 * One nightmare ranking row filled from RankData. Its value holds the pass time, and m_Time holds
 * the formatted text that GetValue returns. SetRankInfo lets a caller overwrite the rank after
 * ProcessData.
 */
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	public class XNightmareRankInfo : XBaseRankInfo
	{
		public ulong id1;

		public string name1;

		public string formatname1;

		public uint levelCount;

		public uint professionId;

		public bool roleIsOnLine;

		public uint powerPoint;

		public uint roleLevel;

		public uint titleId;

		private string m_Time;

		public void SetRankInfo(uint i)
		{
			rank = i;
		}

		public override void ProcessData(TALNEVEX.RankData data)
		{
			name = data.RoleName;
			id = data.RoleId;
			// When titleIDs is non-empty, its first entry is used in place of titleID.
			formatname = XTitleDocument.GetTitleWithFormat((data.titleIDs.Count <= 0) ? data.titleID : data.titleIDs[0], GetUnderLineName(name));
			professionId = data.profession;
			roleIsOnLine = ((data.roleisonlineSpecified && data.roleisonline) ? true : false);
			// Optional fields that are not specified become 0.
			powerPoint = (uint)((!data.powerpointSpecified) ? 0 : ((int)data.powerpoint));
			roleLevel = (uint)((!data.RoleLevelSpecified) ? 0 : ((int)data.RoleLevel));
			titleId = data.titleID;
			rank = data.Rank;
			if (data.NigMoLine != null)
			{
				// An unspecified pass time or layer defaults to 1; without a NigMoLine block,
				// value, levelCount and m_Time keep their prior values.
				value = (uint)((!data.NigMoLine.PassTimeSpecified) ? 1 : ((int)data.NigMoLine.PassTime));
				levelCount = (uint)((!data.NigMoLine.ChallengesLayerSpecified) ? 1 : ((int)data.NigMoLine.ChallengesLayer));
				m_Time = XSingleton<UiUtility>.singleton.TimeFormatString((int)value, 2, 3, 4, false, true);
			}
		}

		public override string GetValue()
		{
			return m_Time;
		}
	}
}
