namespace XUtliPoolLib
{
	/// <summary>
	/// The professions a role can have, and how each attacks.
	/// </summary>
	public class ProfessionTable : XTableReader<ProfessionTable.RowData>
	{
		public class RowData
		{
			public uint ProfID;
			public uint AttackType;
		}

		public RowData GetByProfID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ProfID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
