namespace XUtliPoolLib
{
	public class BattlePassTaskTable : XTableReader<BattlePassTaskTable.RowData>
	{
		public class RowData
		{
			public uint TaskID;
			// 1 daily, 2 weekly, 3 season (BattlePassTaskEnum).
			public uint TaskType;
			public uint Week;
			public string Title;
			// The required count is the number after the last '='.
			public string Condition;
			// Rows of item id = count.
			public SeqListRef<uint> Reward;
			public uint Exp;
			public uint SysID;
		}

		public RowData GetByTaskID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.TaskID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
