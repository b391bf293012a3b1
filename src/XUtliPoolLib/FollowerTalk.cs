namespace XUtliPoolLib
{
	/// <summary>
	/// The lines a pet can say, by talk type.
	/// </summary>
	public class FollowerTalk : XTableReader<FollowerTalk.RowData>
	{
		public class RowData
		{
			public uint id;
			public string[] words;
		}

		public RowData GetByid(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.id == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
