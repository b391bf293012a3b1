/*
 * Caches the most recent military rank list reply, replacing any earlier one.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMilitaryRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMilitaryRankDocument");

		public override uint ID
		{
			get
			{
				return XMilitaryRankDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankInfo { get; private set; }

		public void OnGetRankInfo(ClientQueryRankListRes oRes)
		{
			this.RankInfo = oRes;
		}
	}
}
