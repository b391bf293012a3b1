/*
 * Per-level dragon soul rows; Attrs and CostItems come from 'a=b|c=d' cells, and Profession and
 * DisplayAngle from '|'-separated lists.
 */
namespace XUtliPoolLib
{
	public class DragonSoulLevelUp : XTableReader<DragonSoulLevelUp.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint Level;
			public uint[] Profession;
			public SeqListRef<uint> Attrs;
			public uint UpgradeNeedLuckyValue;
			public SeqListRef<uint> CostItems;
			public uint presentId;
			public float ModleScale;
			public float[] DisplayAngle;
		}
	}
}
