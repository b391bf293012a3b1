using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XQualifyingDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XQualifyingDocument");

		public override uint ID
		{
			get
			{
				return XQualifyingDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankInfo { get; private set; }

		public int RankProfession { get; private set; }

		public ClientQueryRankListRes LastSeasonRankInfo { get; private set; }

		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			this.RankInfo = oRes;
			this.RankProfession = profession;
		}

		public void OnGetLastSeasonRankInfo(ClientQueryRankListRes oRes)
		{
			this.LastSeasonRankInfo = oRes;
		}
	}
}
