namespace XUtliPoolLib
{
	public class XEntityPresentation : XTableReader<XEntityPresentation.RowData>
	{
		public class RowData
		{
			public uint PresentID;
			public string Avatar;
			public string Atlas;
			public string SkillLocation;
			public float UIAvatarScale;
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
