/*
 * Keeps two rank list replies, this week's and last week's, chosen by OnGetRankList's lastWeek
 * flag, plus a settable red dot flag.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XWeekNestDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWeekNestDocument");

		public override uint ID
		{
			get
			{
				return XWeekNestDocument.uuID;
			}
		}

		public static XWeekNestDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XWeekNestDocument>(XWeekNestDocument.uuID);
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public ClientQueryRankListRes LastWeekRankList { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes, bool lastWeek)
		{
			// true stores into LastWeekRankList and false into RankList; the other slot is
			// untouched, and the reply is stored without an error check.
			if (lastWeek)
			{
				this.LastWeekRankList = oRes;
			}
			else
			{
				this.RankList = oRes;
			}
		}

		// The week nest's red dot, as the server's hint notices set it.
		public bool HadRedDot { get; set; }
	}
}
