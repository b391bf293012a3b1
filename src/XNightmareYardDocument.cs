using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XNightmareYardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNightmareYardDocument");

		public override uint ID
		{
			get
			{
				return XNightmareYardDocument.uuID;
			}
		}

		public static XNightmareYardDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XNightmareYardDocument>(XNightmareYardDocument.uuID);
			}
		}

		public ClientQueryRankListRes RankInfo { get; private set; }

		public int RankProfession { get; private set; }

		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			this.RankInfo = oRes;
			this.RankProfession = profession;
		}
	}
}
