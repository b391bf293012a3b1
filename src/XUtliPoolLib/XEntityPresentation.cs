namespace XUtliPoolLib
{
	/// <summary>
	/// How an entity looks: its model's prefab, its avatar icon, where its skills are and the clips
	/// it fishes with.
	/// </summary>
	public class XEntityPresentation : XTableReader<XEntityPresentation.RowData>
	{
		public class RowData
		{
			public uint PresentID;
			public string Prefab;
			public string Avatar;
			public string Atlas;
			public string SkillLocation;
			public float UIAvatarScale;
			// The animation the model plays as it goes.
			public string Disappear;
			public string FishingIdle;
			public string FishingCast;
			public string FishingWait;
			public string FishingPull;
			public string FishingWin;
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
