/*
 * Queries one rank list and routes the reply to the document that shows that kind of ranking.
 * After a null check and an invalid-request check, OnReply casts the reply's RankType and switches
 * on it. Many types go to XRankDocument and others to feature documents. For several types the
 * request's TimeStamp picks the target: 1 sends the reply to the feature document, and any other
 * value sends it to XRankDocument. A case that breaks out of the switch, or a type that no case
 * names, reaches the XRankDocument call at the end, while ArenaRank and RealTimeArenaRank are
 * dropped.
 */
using System.Reflection;
using TALNEVEX;
using System.IO;
using UnityEngine;
using XUtliPoolLib;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	internal class RpcC2M_ClientQueryRankListNtf : Rpc
	{
		public TALNEVEX.ClientQueryRankListArg oArg = new TALNEVEX.ClientQueryRankListArg();

		/// <summary>
		/// Stays null until a reply is decoded; OnReply turns that case into a generic failure tip.
		/// </summary>
		public TALNEVEX.ClientQueryRankListRes oRes;
		public RpcC2M_ClientQueryRankListNtf()
		{
		}
		public override uint GetRpcType()
		{
			return 39913u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ClientQueryRankListArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.ClientQueryRankListRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ClientQueryRankListNtf.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ClientQueryRankListNtf.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2M_ClientQueryRankListNtf
	{
		public static void OnReply(TALNEVEX.ClientQueryRankListArg oArg, TALNEVEX.ClientQueryRankListRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.ErrorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strModulename = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strModulename);
				return;
			}
			// Routing uses the rank type carried in oRes; from oArg the switch itself reads only
			// TimeStamp, profession and onlySelfData.
			TALNEVEX.RankeType rankType = (TALNEVEX.RankeType)oRes.RankType;
			switch (rankType)
			{
			// General leaderboards that share XRankDocument's list handling and return right after
			// it.
			case TALNEVEX.RankeType.PowerPointRank:
			case TALNEVEX.RankeType.LevelRank:
			case TALNEVEX.RankeType.GuildBossRank:
			case TALNEVEX.RankeType.FashionPowerPointRank:
			case TALNEVEX.RankeType.TShowVoteCountRank:
			case TALNEVEX.RankeType.TowerRank:
			case TALNEVEX.RankeType.DEProgressRank:
			case TALNEVEX.RankeType.SpritePowerPointRank:
			case TALNEVEX.RankeType.PetPowerPointRank:
			case TALNEVEX.RankeType.LeagueTeamRank:
			case TALNEVEX.RankeType.CrossLeagueRank:
			case TALNEVEX.RankeType.LastWeek_LeagueTeamRank:
			case TALNEVEX.RankeType.SkyCraftRank:
			case TALNEVEX.RankeType.BigMeleeRank:
			case TALNEVEX.RankeType.SurviveRank:
			case TALNEVEX.RankeType.SkyCityRank:
			case TALNEVEX.RankeType.CampDuelRank1:
			case TALNEVEX.RankeType.CampDuelRank2:
			case TALNEVEX.RankeType.Festival520Rank:
			case TALNEVEX.RankeType.ItemScoreRank:
			case TALNEVEX.RankeType.ItemPsychicRank:
			case TALNEVEX.RankeType.PetRoleRank:
			{
				XRankDocument rankDocument = XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
				rankDocument.OnGetRankList(oRes);
				return;
			}
			// Guild and guild-role world boss ranks always update the world boss document,
			// whatever the TimeStamp.
			case TALNEVEX.RankeType.WorldBossGuildRank:
			case TALNEVEX.RankeType.WorldBossGuildRoleRank:
			{
				XWorldBossDocument worldBossDocument = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
				worldBossDocument.OnGetLatestRankInfo(oRes);
				return;
			}
			case TALNEVEX.RankeType.WorldBossDamageRank:
			case TALNEVEX.RankeType.WorldBossDamageRank1:
			case TALNEVEX.RankeType.WorldBossDamageRank2:
			case TALNEVEX.RankeType.WorldBossDamageRank3:
				// With TimeStamp 1 the damage ranks feed the world boss document; with any other
				// value, for example WorldBossDamageRank2 with TimeStamp 0, the same reply goes to
				// XRankDocument.
				if (oArg.TimeStamp == 1U)
				{
					XWorldBossDocument worldBossDocument = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
					worldBossDocument.OnGetLatestRankInfo(oRes);
				}
				else
				{
					XRankDocument rankDocument = XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
					rankDocument.OnGetRankList(oRes);
				}
				return;
			case TALNEVEX.RankeType.RandomGuildBossGuildRank1:
			case TALNEVEX.RankeType.RandomGuildBossGuildRank2:
			case TALNEVEX.RankeType.RandomGuildBossRoleRank1:
			case TALNEVEX.RankeType.RandomGuildBossRoleRank2:
				// The random boss document gets the request as well as the reply.
				XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).OnGetRankInfo(oArg, oRes);
				return;
			case TALNEVEX.RankeType.GuildBossRoleRank:
			{
				XGuildDragonDocument guildDragonDocument = XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID);
				guildDragonDocument.OnGuildBossRoleRank(oRes);
				return;
			}
			case TALNEVEX.RankeType.PkRank:
			case TALNEVEX.RankeType.PkRank2v2:
			case TALNEVEX.RankeType.PkRealTimeRank:
				// TimeStamp 1 gives the reply to the qualifying document along with the requested
				// profession cast to int; any other value shows it in the general list.
				if (oArg.TimeStamp == 1U)
				{
					XQualifyingDocument qualifyingDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
					qualifyingDocument.OnGetRankInfo(oRes, (int)oArg.profession);
				}
				else
				{
					XRankDocument rankDocument = XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
					rankDocument.OnGetRankList(oRes);
				}
				return;
			case TALNEVEX.RankeType.FlowerRank:
			case TALNEVEX.RankeType.FlowerYesterdayRank:
			case TALNEVEX.RankeType.FlowerTotalRank:
			case TALNEVEX.RankeType.FlowerThisWeekRank:
			case TALNEVEX.RankeType.FlowerActivityRank:
			{
				XFlowerRankDocument flowerRankDocument = XDocuments.GetSpecificDocument<XFlowerRankDocument>(XFlowerRankDocument.uuID);
				flowerRankDocument.OnGetRankList(oRes);
				return;
			}
			case TALNEVEX.RankeType.FirstPassRank:
				FirstPassDocument.Doc.OnGetRankList(oRes);
				return;
			case TALNEVEX.RankeType.NestWeekRank:
				// The flag is false for the current week's nest list and true for
				// LastWeek_NestWeekRank below; otherwise the two calls are the same.
				XWeekNestDocument.Doc.OnGetRankList(oRes, false);
				return;
			case TALNEVEX.RankeType.LastWeek_NestWeekRank:
				XWeekNestDocument.Doc.OnGetRankList(oRes, true);
				return;
			case TALNEVEX.RankeType.LastWeek_PkRank:
			{
				XQualifyingDocument qualifyingDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
				qualifyingDocument.OnGetLastSeasonRankInfo(oRes);
				return;
			}
			case TALNEVEX.RankeType.MilitaryRank:
			{
				XMilitaryRankDocument militaryRankDocument = XDocuments.GetSpecificDocument<XMilitaryRankDocument>(XMilitaryRankDocument.uuID);
				militaryRankDocument.OnGetRankInfo(oRes);
				return;
			}
			case TALNEVEX.RankeType.HeroBattleRank:
			{
				XHeroBattleDocument heroBattleDocument = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
				heroBattleDocument.SetRankInfo(oRes, false);
				return;
			}
			case TALNEVEX.RankeType.LastWeek_HeroBattleRank:
			{
				XHeroBattleDocument heroBattleDocument = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
				heroBattleDocument.SetRankInfo(oRes, true);
				return;
			}
			case TALNEVEX.RankeType.BioHelllRank:
			{
				BiochemicalHellDogDocument hellDogDocument = XDocuments.GetSpecificDocument<BiochemicalHellDogDocument>(BiochemicalHellDogDocument.uuID);
				hellDogDocument.ReceiveRankList(oRes);
				return;
			}
			case TALNEVEX.RankeType.CompeteDragonRank:
			{
				XCompeteDocument competeDocument = XDocuments.GetSpecificDocument<XCompeteDocument>(XCompeteDocument.uuID);
				competeDocument.OnGetRankList(oRes, false);
				return;
			}
			case TALNEVEX.RankeType.RiftRank:
				// Only a query with onlySelfData set is handled here; otherwise break leads to the
				// XRankDocument call after the switch.
				if (oArg.onlySelfData)
				{
					XRiftDocument riftDocument = XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID);
					// The rank is read only when both RankList and RoleRankData are present; for
					// example, a reply without RoleRankData gives ResRank(-1).
					if (oRes.RankList != null && oRes.RoleRankData != null)
					{
						riftDocument.ResRank((int)oRes.RoleRankData.Rank);
					}
					else
					{
						riftDocument.ResRank(-1);
					}
					return;
				}
				break;
			case TALNEVEX.RankeType.DuelPvpRank:
				// Same TimeStamp rule as the PK ranks, but this branch reaches XRankDocument
				// through its static Doc instead of a uuID lookup.
				if (oArg.TimeStamp == 1U)
				{
					XDuelPVPDocument duelPVPDocument = XDocuments.GetSpecificDocument<XDuelPVPDocument>(XDuelPVPDocument.uuID);
					duelPVPDocument.OnGetRankInfo(oRes, (int)oArg.profession);
				}
				else
				{
					XRankDocument.Doc.OnGetRankList(oRes);
				}
				return;
			case TALNEVEX.RankeType.NightMoreRank:
				if (oArg.TimeStamp == 1U)
				{
					XNightmareYardDocument.Doc.OnGetRankInfo(oRes, (int)oArg.profession);
				}
				else
				{
					XRankDocument.Doc.OnGetRankList(oRes);
				}
				return;
			case TALNEVEX.RankeType.TreasureTodayRank:
			case TALNEVEX.RankeType.TreasureTotalRank:
			{
				XAnniversaryTreasureDocument treasureDocument = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
				treasureDocument.RefreshRank(oRes);
				return;
			}
			case TALNEVEX.RankeType.CharmTotalRank:
			case TALNEVEX.RankeType.CharmWeekRank:
			case TALNEVEX.RankeType.CharmCrossTotalRank:
				XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID).OnGetRankData(oArg, oRes);
				return;
			// Arena ranks return without updating any document.
			case TALNEVEX.RankeType.ArenaRank:
			case TALNEVEX.RankeType.RealTimeArenaRank:
				return;
			}
			// Reached by rift queries without onlySelfData and by any RankeType that no case
			// lists.
			XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID).OnGetRankList(oRes);
		}
		public static void OnTimeout(TALNEVEX.ClientQueryRankListArg oArg)
		{
		}
	}
}
