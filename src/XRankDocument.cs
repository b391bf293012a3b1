using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRankDocument");

		// The rank of an entry that is not on the board.
		public const uint INVALID_RANK = uint.MaxValue;

		public override uint ID
		{
			get
			{
				return XRankDocument.uuID;
			}
		}

		/// <summary>
		/// The reply's rows become the board's entries, in the reply's order. A reply without a
		/// list leaves the board as it was.
		/// </summary>
		public static void ProcessRankListData(RankList data, XBaseRankList rankList)
		{
			if (data == null)
			{
				return;
			}
			rankList.rankList.Clear();
			for (int i = 0; i < data.RankData.Count; i++)
			{
				XBaseRankInfo info = rankList.CreateNewInfo();
				info.ProcessData(data.RankData[i]);
				rankList.rankList.Add(info);
			}
		}

		/// <summary>
		/// The player's own entry is the reply's RoleRankData; without one the player is not on
		/// the board.
		/// </summary>
		public static void ProcessSelfRankData(ClientQueryRankListRes oRes, XBaseRankList rankList)
		{
			XBaseRankInfo info = rankList.CreateNewInfo();
			if (oRes.RoleRankData != null)
			{
				info.ProcessData(oRes.RoleRankData);
			}
			else
			{
				info.rank = XRankDocument.INVALID_RANK;
			}
			rankList.myRankInfo = info;
		}

		// A failed reply shows its error and keeps the board as it was; a good one fills it.
		public static bool FillRankList(ClientQueryRankListRes oRes, XBaseRankList rankList)
		{
			if (oRes.ErrorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.ErrorCode);
				return false;
			}
			XRankDocument.ProcessRankListData(oRes.RankList, rankList);
			XRankDocument.ProcessSelfRankData(oRes, rankList);
			return true;
		}

		public static XRankDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
			}
		}

		// The boards of the rank types the rank reply router hands this document.
		private Dictionary<RankeType, XBaseRankList> m_RankLists = new Dictionary<RankeType, XBaseRankList>
		{
			{ RankeType.PowerPointRank, new XPPTRankList() },
			{ RankeType.LevelRank, new XLevelRankList() },
			{ RankeType.GuildBossRank, new XGuildBossRankList() },
			{ RankeType.FashionPowerPointRank, new XFashionRankList() },
			{ RankeType.TowerRank, new XTeamTowerRankList() },
			{ RankeType.PetPowerPointRank, new XPetRankList() },
			{ RankeType.SkyCityRank, new XSkyArenaList() },
			{ RankeType.CampDuelRank1, new XCampDuelRankLeftList() },
			{ RankeType.CampDuelRank2, new XCampDuelRankRightList() },
			{ RankeType.ItemScoreRank, new XItemScoreRankList() },
			{ RankeType.ItemPsychicRank, new XItemPsychicRankList() },
			{ RankeType.WorldBossDamageRank, new XWorldBossDamageRankList() },
			{ RankeType.PkRank, new XQualifyingRankList() },
			{ RankeType.DuelPvpRank, new XDuelPVPRankList() },
			{ RankeType.NightMoreRank, new XNightmareYardRankList() },
			{ RankeType.RiftRank, new XRiftRankList() }
		};

		public XBaseRankList GetRankList(RankeType type)
		{
			XBaseRankList rankList;
			this.m_RankLists.TryGetValue(type, out rankList);
			return rankList;
		}

		// A failed reply shows its tip, for a type without a board here too, and keeps the board as it was.
		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			XBaseRankList rankList = this.GetRankList((RankeType)oRes.RankType);
			if (rankList != null || oRes.ErrorCode != ErrorCode.ERR_SUCCESS)
			{
				XRankDocument.FillRankList(oRes, rankList);
			}
		}

		// The appearance of the entry chosen on the board.
		public UnitAppearance Appearance { get; private set; }

		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
		}

		// The guild board: kept only from a good reply.
		public FetchGuildListRes GuildListRes { get; private set; }

		public void OnGetGuildList(FetchGuildListArg oArg, FetchGuildListRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.GuildListRes = oRes;
		}

		public FetchDragonGuildRes DragonGuildListRes { get; private set; }

		public void OnGetDragonGuildList(FetchDragonGuildListArg oArg, FetchDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.DragonGuildListRes = oRes;
		}

		// The pets' total attributes of the role last asked about from a rank list.
		public QueryRolePetAttrRes PetTotalAttr { get; private set; }

		public void OnPetTotalAttrGet(QueryRolePetAttrRes oRes)
		{
			this.PetTotalAttr = oRes;
		}
	}
}
