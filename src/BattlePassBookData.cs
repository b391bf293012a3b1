using System;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// One reward of the pass track at a level, free or gold; an empty one holds the place of a
	/// level's missing reward.
	/// </summary>
	internal class BattlePassBookData : IComparable<BattlePassBookData>
	{
		public uint Id;

		public uint level;

		public bool isempty;

		public BattlePassReward.RowData row;

		public BattlePassType type;

		public bool islock;

		public bool canget;

		/// <summary>
		/// By level, and within a level the free reward before the gold one, so that the two
		/// rewards of a level stand side by side.
		/// </summary>
		public int CompareTo(BattlePassBookData other)
		{
			if (this.level != other.level)
			{
				return this.level.CompareTo(other.level);
			}
			return ((int)this.type).CompareTo((int)other.type);
		}
	}
}
