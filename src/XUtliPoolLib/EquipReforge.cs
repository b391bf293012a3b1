namespace XUtliPoolLib
{
	public class EquipReforge : XTableReader<EquipReforge.RowData>
	{
		public class RowData
		{
			public uint EquipID;
			// The lowest and highest count of locked attributes the row is for.
			public uint[] LockNum;
			// Rows of item id and count; the first row is the currency.
			public SeqListRef<uint> CostInfo;
			public uint[] RandomPowerInterval;
		}
	}
}
