namespace XUtliPoolLib
{
	public class PowerPointCoeffTable : XTableReader<PowerPointCoeffTable.RowData>
	{
		public class RowData
		{
			public int Profession;
			public uint AttrID;
			// Power points that one point of the attribute is worth.
			public double Coefficient;
		}

		public RowData GetByProfAndAttr(int profession, uint attrID)
		{
			foreach (RowData row in this.Table)
			{
				if (row.Profession == profession && row.AttrID == attrID)
				{
					return row;
				}
			}
			return null;
		}
	}
}
