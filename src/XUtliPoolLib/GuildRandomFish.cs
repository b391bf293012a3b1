namespace XUtliPoolLib
{
	// Loaded by the guild fishing document; no file of the first commit reads a field of its rows.
	public class GuildRandomFish : XTableReader<GuildRandomFish.RowData>
	{
		public class RowData
		{
		}
	}
}
