/*
 * Sprite skill rows of id, icon sprite, atlas and name.
 */
namespace XUtliPoolLib
{
	public class SpriteSkill : XTableReader<SpriteSkill.RowData>
	{
		public class RowData
		{
			public uint SkillID;

			public string Icon;

			public string Atlas;

			public string SkillName;
		}
	}
}
