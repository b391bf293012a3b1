namespace XUtliPoolLib
{
	// The dragon reward table; no file of this build reads its rows or loads it.
	public class DargonReward : XTableReader<DargonReward.RowData>
	{
		public class RowData
		{
		}
	}
}
