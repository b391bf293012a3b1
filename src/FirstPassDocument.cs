using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class FirstPassDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("FirstPassDocument");

		public override uint ID
		{
			get
			{
				return FirstPassDocument.uuID;
			}
		}

		public static FirstPassDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<FirstPassDocument>(FirstPassDocument.uuID);
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			this.RankList = oRes;
		}
	}
}
