using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	// The gold group settings of a team: its extra info and the dungeon it is for.
	internal class XGoldGroupData
	{
		public TeamExtraInfo ExtraInfo;

		public ExpeditionTable.RowData Expedition;

		public void SetData(TeamExtraInfo extraInfo, ExpeditionTable.RowData rowData)
		{
			this.ExtraInfo = extraInfo;
			this.Expedition = rowData;
		}
	}
}
