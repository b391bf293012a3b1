namespace XUtliPoolLib
{
	public class PayTreasureTable : XTableReader<PayTreasureTable.RowData>
	{
		public class RowData
		{
			public uint price;
			public string paramid;
			public string showprice;
			public string icon;
			// The item id and its count.
			public uint[] itemid;
			public uint CostPoints;
		}
	}
}
