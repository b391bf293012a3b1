namespace XUtliPoolLib
{
	/// <summary>
	/// The scenes: whether the server drives their fights, whether they have a navigation map,
	/// whether roles fight each other there, and how they run the carried pet.
	/// </summary>
	public class SceneList : XTableReader<SceneList.RowData>
	{
		public class RowData
		{
			public uint SceneID;

			public string Comment;

			public bool SyncMode;

			public bool CanNavi;

			public bool IsPVP;

			public uint MonsterPetType;

			// The drops of the scene's first clear.
			public int[] FirstDownDrop;

			public bool IsPVE;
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
