namespace XUtliPoolLib
{
	/// <summary>
	/// The pet families: their members, skill and the conditions that fire the skill.
	/// </summary>
	public class FollowerCombo : XTableReader<FollowerCombo.RowData>
	{
		public class RowData
		{
			public uint id;
			public string name;
			public string quality;
			public string iconname;
			public string atlas;
			public uint[] monster;
			public string skill;
			public uint condcombo;
			public SeqListRef<uint> condition;
			public string[] requirement;
		}
	}
}
