using System;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A pass task as the server reports it, with its row of the task table.
	/// </summary>
	internal class BattlePassTaskData : IComparable<BattlePassTaskData>
	{
		public uint Id;

		public uint status;

		public uint progress;

		public BattlePassTaskTable.RowData row;

		// By task id.
		public int CompareTo(BattlePassTaskData other)
		{
			return this.Id.CompareTo(other.Id);
		}
	}
}
