using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The flower rankings: the rank list received and the appearance of the entry chosen.
	/// </summary>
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

		// One board for each flower rank type; the activity's entries are of their own kind.
		private Dictionary<RankeType, XBaseRankList> m_RankLists = new Dictionary<RankeType, XBaseRankList>
		{
			{ RankeType.FlowerRank, new XFlowerRankNormalList() },
			{ RankeType.FlowerYesterdayRank, new XFlowerRankNormalList() },
			{ RankeType.FlowerTotalRank, new XFlowerRankNormalList() },
			{ RankeType.FlowerThisWeekRank, new XFlowerRankNormalList() },
			{ RankeType.FlowerActivityRank, new XFlowerRankActivityList() }
		};

		public UnitAppearance Appearance { get; private set; }

		public XBaseRankList GetRankList(RankeType type)
		{
			XBaseRankList rankList;
			this.m_RankLists.TryGetValue(type, out rankList);
			return rankList;
		}

		// A failed reply keeps the board as it was.
		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			XRankDocument.FillRankList(oRes, this.GetRankList((RankeType)oRes.RankType));
		}

		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
		}

		public NewGetFlowerRewardListRes AwardList { get; private set; }

		public void OnGetAwardList(NewGetFlowerRewardListArg oArg, NewGetFlowerRewardListRes oRes)
		{
			this.AwardList = oRes;
		}

		// Set while the flower rank activity has an award for the player to take.
		public bool CanGetActivityAward { get; set; }
	}
}
