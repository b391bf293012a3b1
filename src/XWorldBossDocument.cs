using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XWorldBossDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWorldBossDocument");

		public override uint ID
		{
			get
			{
				return XWorldBossDocument.uuID;
			}
		}

		public ClientQueryRankListRes LatestRankInfo { get; private set; }

		public void OnGetLatestRankInfo(ClientQueryRankListRes oRes)
		{
			this.LatestRankInfo = oRes;
		}
	}
}
