namespace XUtliPoolLib
{
	public class XEntityPresentation : XTableReader<XEntityPresentation.RowData>
	{
		public class RowData
		{
			public uint PresentID;

			// The animation the model plays as it goes.
			public string Disappear;
		}

		public RowData GetByPresentID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.PresentID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
