namespace XUtliPoolLib
{
	public class ArtifactSuitTable : XTableReader<ArtifactSuitTable.RowData>
	{
		public class RowData
		{
			public uint ArtifactSuitId;
			public string Name;
			public uint Level;
			public uint ElementType;
			public uint[] Artifacts;
			// The suit's effects, rows of pieces worn = attribute id = value.
			public SeqListRef<uint> Effects;
		}
	}
}
