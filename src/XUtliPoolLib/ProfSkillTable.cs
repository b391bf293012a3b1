/*
 * Profession rows of name and icon sprites; GetByProfID scans in file order and returns the first
 * row with that signed id, or null when none matches.
 */
namespace XUtliPoolLib
{
	public class ProfSkillTable : XTableReader<ProfSkillTable.RowData>
	{
		public class RowData
		{
			public int ProfID;

			public string ProfName;

			public string ProfIcon;

			public string ProIconAtlas;

			// The sprite of the profession's head in lists.
			public string ProfHeadIcon;

			public string ProfHeadIcon2;
		}

		public RowData GetByProfID(int key)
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
