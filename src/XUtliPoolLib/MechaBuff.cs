namespace XUtliPoolLib
{
	public class MechaBuff : XTableReader<MechaBuff.RowData>
	{
		public class RowData
		{
			public uint MechaID;
			public uint MechaLevel;
			public uint PresentID;
			// Rows of buff id and buff level.
			public SeqListRef<uint> Buffs;
			// Rows of skill script name and skill level.
			public SeqListRef<string> OtherSkills;
			public float HPPercent;
		}
	}
}
