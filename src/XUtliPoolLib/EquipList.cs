/*
 * Equipment rows keyed by a signed ItemID; GetByItemID returns the first match in file order, or
 * null. IsCanStunt reads '1' or 'true' as true.
 */
namespace XUtliPoolLib
{
	public class EquipList : XTableReader<EquipList.RowData>
	{
		public class RowData
		{
			public int ItemID;
			public int EquipPos;
			public uint IsPsychic;
			public bool IsCanStunt;
			public SeqListRef<uint> AttributesAdd;
		}

		public RowData GetByItemID(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ItemID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
