using TALNEVEX;

namespace XMainClient
{
	// The base entry from each RankData record, valued by its power point.
	public class XPetRankInfo : XBaseRankInfo
	{
		public override void ProcessData(RankData data)
		{
			base.ProcessData(data);
			this.value = data.powerpoint;
		}
	}
}
