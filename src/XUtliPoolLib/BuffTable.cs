namespace XUtliPoolLib
{
	public class BuffTable : XTableReader<BuffTable.RowData>
	{
		public class RowData
		{
			public int BuffID;
			// Pairs of skill names: a base skill and the skill that stands in for it while the buff lasts.
			public SeqListRef<string> ActiveSkills;
			public int BuffLevel;
			public float BuffDuration;
			// The states (XBuffType) the buff puts its carrier in.
			public byte[] BuffState;
			public string BuffName;
		}
	}
}
