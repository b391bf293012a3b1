namespace XUtliPoolLib
{
	public class FashionAllArea : XTableReader<FashionAllArea.RowData>
	{
		public class RowData
		{
			public uint ID;

			// The string key of the area's name.
			public string Name;

			// The larger area this one lies in, 0 for a large area.
			public uint Fatherid;
		}
	}
}
