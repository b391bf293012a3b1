namespace XUtliPoolLib
{
	public class SceneList : XTableReader<SceneList.RowData>
	{
		public class RowData
		{
			public uint SceneID;

			public string Comment;
		}

		public RowData GetBySceneID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.SceneID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
