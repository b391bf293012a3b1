namespace XUtliPoolLib
{
	public class ItemComposeTable : XTableReader<ItemComposeTable.RowData>
	{
		public class RowData
		{
			// Each source is item id, count.
			public int[] SrcItem1;
			public int[] SrcItem2;
			public int[] SrcItem3;
			public int Coin;
			public int Level;
		}
	}
}
