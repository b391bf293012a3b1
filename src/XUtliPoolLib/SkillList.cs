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
			public string CurrentLevelDescription;
			public string NextLevelDescription;
			public SeqListRef<float> TipsRatio;
		}
	}
}
