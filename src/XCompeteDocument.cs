using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCompeteDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCompeteDocument");

		public override uint ID
		{
			get
			{
				return XCompeteDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public ClientQueryRankListRes LastWeekRankList { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes, bool lastWeek)
		{
			if (lastWeek)
			{
				this.LastWeekRankList = oRes;
			}
			else
			{
				this.RankList = oRes;
			}
		}
	}
}
