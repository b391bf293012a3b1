namespace XUtliPoolLib
{
	public class EquipAttributeShow : XTableReader<EquipAttributeShow.RowData>
	{
		public class RowData
		{
			public uint EquipID;
			// The attribute ids a reforge can give the equipment.
			public uint[] ReforgeAttribute;
		}

		public RowData GetByEquipID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.EquipID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
