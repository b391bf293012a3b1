using TALNEVEX;

namespace XMainClient
{
	// The base entry from each RankData record, valued by its flowers.
	public class XFlowerRankActivityInfo : XBaseRankInfo
	{
		public override void ProcessData(RankData data)
		{
			base.ProcessData(data);
			this.value = data.flowercount;
		}
	}
}
