namespace XUtliPoolLib
{
	public class FashionHair : XTableReader<FashionHair.RowData>
	{
		public class RowData
		{
			// The hair's item ID.
			public uint HairID;

			public uint DefaultColorID;

			// The colours that can be unlocked, in order.
			public uint[] UnLookColorID;
		}
	}
}
