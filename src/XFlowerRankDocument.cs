using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFlowerRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFlowerRankDocument");

		public override uint ID
		{
			get
			{
				return XFlowerRankDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			this.RankList = oRes;
		}
	}
}
