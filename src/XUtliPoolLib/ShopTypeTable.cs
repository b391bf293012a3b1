namespace XUtliPoolLib
{
	// The shops: the game system that each shop is.
	internal class ShopTypeTable : XTableReader<ShopTypeTable.RowData>
	{
		public class RowData
		{
			public XMainClient.XSysDefine SystemId;
		}

		public RowData GetBySystemId(XMainClient.XSysDefine key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.SystemId == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
