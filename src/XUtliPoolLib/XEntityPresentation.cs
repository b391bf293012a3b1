namespace XUtliPoolLib
{
	/// <summary>
	/// How an entity looks: its model's prefab and its avatar icon.
	/// </summary>
	public class XEntityPresentation : XTableReader<XEntityPresentation.RowData>
	{
		public class RowData
		{
			public uint PresentID;
			public string Prefab;
			public string Avatar;
			public string Atlas;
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
