using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The professions: their names and icons (Table/ProfSkillTable).
	/// </summary>
	internal class XProfessionSkillMgr : XSingleton<XProfessionSkillMgr>
	{
		private ProfSkillTable _profSkillTable;

		// Read from its file the first time it is asked for.
		private ProfSkillTable ProfSkill
		{
			get
			{
				if (this._profSkillTable == null)
				{
					this._profSkillTable = XTableAsyncLoader.Load("Table/ProfSkillTable", new ProfSkillTable());
				}
				return this._profSkillTable;
			}
		}

		public ProfSkillTable.RowData GetByProfID(int profID)
		{
			return this.ProfSkill.GetByProfID(profID);
		}

		// Empty for a profession the table has no row for.
		public string GetProfHeadIcon(int profID)
		{
			ProfSkillTable.RowData row = this.GetByProfID(profID);
			return row == null ? string.Empty : row.ProfHeadIcon;
		}

		public string GetProfHeadIcon2(int profID)
		{
			ProfSkillTable.RowData row = this.GetByProfID(profID);
			return row == null ? string.Empty : row.ProfHeadIcon2;
		}

		public string GetProfName(int profID)
		{
			ProfSkillTable.RowData row = this.GetByProfID(profID);
			return row == null ? string.Empty : row.ProfName;
		}
	}
}
