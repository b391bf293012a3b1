using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Stands in for the class of XAnniversaryTreasureDocument.cs (anniversary treasure feature),
	/// which needs its own views to compile; the fashion ranking reads the weekly rewards from its
	/// rank reward table. This file goes when that one comes into the build.
	/// </summary>
	internal class XAnniversaryTreasureDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAnniversaryTreasureDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static TreasureRankReward m_TreasureRankReward = new TreasureRankReward();

		public override uint ID
		{
			get
			{
				return XAnniversaryTreasureDocument.uuID;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XAnniversaryTreasureDocument.AsyncLoader.AddTask("Table/TreasureRankReward", XAnniversaryTreasureDocument.m_TreasureRankReward, false);
			XAnniversaryTreasureDocument.AsyncLoader.Execute(callback);
		}

		/// <summary>
		/// The first row of this type whose rank[0]..rank[1] holds rank, both ends included; null
		/// if none does.
		/// </summary>
		public TreasureRankReward.RowData GetTreasueRankReward(int type, int rank)
		{
			for (int i = 0; i < XAnniversaryTreasureDocument.m_TreasureRankReward.Table.Length; i++)
			{
				TreasureRankReward.RowData row = XAnniversaryTreasureDocument.m_TreasureRankReward.Table[i];
				if (type == row.type && row.rank[0] <= rank && rank <= row.rank[1])
				{
					return row;
				}
			}
			return null;
		}
	}
}
