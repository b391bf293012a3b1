namespace XUtliPoolLib
{
	public class SkillList : XTableReader<SkillList.RowData>
	{
		public class RowData
		{
			public string SkillScript;
			public uint SkillLevel;
			public string ScriptName;
			public string Icon;
			public string Atlas;
			public int SkillType;
			public int Element;
			public float[] CDRatio;
			// Rows of a base value and a value per skill level.
			public SeqListRef<float> TipsRatio;
			public SeqListRef<float> TipsFixed;
			public string CurrentLevelDescription;
			public string NextLevelDescription;
			public uint UnlockLevel;
		}
	}
}
