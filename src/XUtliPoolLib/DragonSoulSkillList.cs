/*
 * Dragon soul skill presentation rows of script, cooldown, timing and asset names; every string
 * field gets its trimmed cell text, empty when blank.
 */
namespace XUtliPoolLib
{
	public class DragonSoulSkillList : XTableReader<DragonSoulSkillList.RowData>
	{
		public class RowData
		{
			public string SkillScript;
			public uint SkillCD;
			public string EffectPath;
			public uint PrepareTime;
			public string StartAction;
			public string Music;
			public string Effect;
			public string Words;
			public string Icon;
			public string Atlas;
		}
	}
}
