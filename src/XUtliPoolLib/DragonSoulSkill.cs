/*
 * Dragon soul skill rows by ID and Level, with unlock entries as strings.
 */
namespace XUtliPoolLib
{
	public class DragonSoulSkill : XTableReader<DragonSoulSkill.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint Level;
			public string[] UnLockedSkillOrItem;
		}
	}
}
