namespace XUtliPoolLib
{
	public class BattlePassDisplay : XTableReader<BattlePassDisplay.RowData>
	{
		public class RowData
		{
			public uint Season;
			public string DisplayName;
			// The fashions the showcase avatar wears.
			public uint[] DisplaySlot;
			// Rotation x|y|z, then scale x|y|z.
			public float[] DisplayAngle;
		}
	}
}
