namespace XUtliPoolLib
{
	/// <summary>
	/// The nests of the top rune view, one row a nest type: its expedition, opening limit, icon,
	/// boss avatar, suggested attribute and donation steps.
	/// </summary>
	public class TopDragonNestList : XTableReader<TopDragonNestList.RowData>
	{
		public class RowData
		{
			public int Type;

			public int DragonNestID;

			public SeqRef<int> OpenLimit;

			public string Icon;

			public string BossAtlas;

			public uint DragonNestAvatar;

			public string SuggestAttr;

			public SeqListRef<int> Donate;
		}
	}
}
