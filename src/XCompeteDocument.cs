/*
 * Keeps the competition rank lists and the dragon competition replies, each slot replaced by the
 * latest reply of its kind.
 */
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
			// The flag picks the slot, so this week's and last week's lists never overwrite each
			// other.
			if (lastWeek)
			{
				this.LastWeekRankList = oRes;
			}
			else
			{
				this.RankList = oRes;
			}
		}

		public static XCompeteDocument Doc
		{
			get
			{
				// The as cast yields null when the game's document holder has no component with
				// this id or it is of another type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XCompeteDocument.uuID) as XCompeteDocument;
			}
		}

		// The dragon competition: its info and the last reward fetched, each as its reply came.
		public GetCompeteDragonInfoRes CompeteDragonInfo { get; private set; }

		public GetCompeteDragonInfoRes FetchedReward { get; private set; }

		public void OnGetCompeteDragonInfo(GetCompeteDragonInfoRes oRes)
		{
			this.CompeteDragonInfo = oRes;
		}

		public void OnFetchReward(GetCompeteDragonInfoRes oRes)
		{
			this.FetchedReward = oRes;
		}
	}
}
