/*
 * Maps equipment quality ids to a color string and name; GetByQualityID returns the first row with
 * that quality, or null when none matches.
 */
namespace XUtliPoolLib
{
	public class EquipAttributeColor : XTableReader<EquipAttributeColor.RowData>
	{
		public class RowData
		{
			public uint QualityID;
			public string Color;
			public string ColorName;
		}

		public RowData GetByQualityID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.QualityID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
