/*
 * Artifact rows filled by XTableReader; GetByArtifactID scans them in file order and returns the
 * first row whose ArtifactID matches, or null.
 */
namespace XUtliPoolLib
{
	public class ArtifactListTable : XTableReader<ArtifactListTable.RowData>
	{
		public class RowData
		{
			public uint ArtifactID;
			public uint ArtifactPos;
			// The artifact's attributes, rows of attribute id = value.
			public SeqListRef<uint> Attributes;
		}

		public RowData GetByArtifactID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ArtifactID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
