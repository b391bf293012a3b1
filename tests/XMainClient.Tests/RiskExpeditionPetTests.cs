/*
 * Checks how client documents handle replies to requests about a surprise chest, tower sweeps,
 * team scene purchases, pets, a race reconnect and goal awards. Each test queues a reply on a
 * local server, makes the client send the request and waits until the server has received it. It
 * then runs frames until the document shows the reply's effect, or checks that a failure only
 * raised a tip and changed nothing. Many replies carry no key of their own, so documents file
 * results under the type or id sent in the request. The tests assert this by reading back the
 * request that `Exchange` returns.
 */
using System;
using System.Threading;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class RiskExpeditionPetTests
	{
		/// <summary>
		/// Message type numbers, matched against the `Type` of frames the server has received and
		/// used as keys for queued replies.
		/// </summary>
		private const uint RefreshRiskChest = 60082u;
		private const uint RiskBuyRequest = 42935u;
		private const uint SweepTower = 39381u;
		private const uint RefreshSweepReward = 38012u;
		private const uint TowerActivityTop = 0x1430u;
		private const uint BuyTeamSceneCount = 0x240Au;
		private const uint PetOperation = 0x70B9u;
		private const uint SynPetInfo = 6548u;
		private const uint HorseReConnect = 7786u;
		private const uint GoalAwardsGetList = 0x8f56u;
		private const uint GoalAwardsGetAwards = 0x1379u;

		private static XExpeditionDocument ExpeditionDoc
		{
			get { return XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID); }
		}

		private static XPetDocument PetDoc
		{
			get { return XDocuments.GetSpecificDocument<XPetDocument>(XPetDocument.uuID); }
		}

		private static XTargetRewardDocument TargetDoc
		{
			get { return XDocuments.GetSpecificDocument<XTargetRewardDocument>(XTargetRewardDocument.uuID); }
		}

		// Queues the reply, sends the request and returns what the server received.
		private static T Exchange<T>(GameServer.GameServer server, uint type, object reply, Action send)
		{
			// The tip is cleared first so a later tip check refers to this exchange's reply.
			GameStart.HideTip();
			// Earlier frames of the same type are counted so the wait below ends only on this
			// request, even when a test repeats a type.
			int before = server.Received.FindAll(f => f.Type == type).Count;
			// The reply is queued before sending so the server can answer as soon as the request
			// arrives.
			server.QueueReply(type, GameStart.Bytes(reply));
			send();
			// The wait ends when the server has received the request, not when the client has
			// handled the reply. Callers still run frames before checking documents.
			Assert.True(SpinWait.SpinUntil(() => server.Received.FindAll(f => f.Type == type).Count > before, 5000));
			// Returns the last received request of the type, decoded as `T`, so tests can check
			// what the client sent.
			return GameStart.Message<T>(server.Received.FindLast(f => f.Type == type).Data);
		}

		private static T Exchange<T>(GameServer.GameServer server, uint type, object reply, Rpc rpc)
		{
			return Exchange<T>(server, type, reply, () => XSingleton<XClientNetwork>.singleton.Send(rpc));
		}

		[Fact]
		public void RiskChestRefreshedThenBoughtByTheDocumentRequests()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The refresh request body isn't checked, so it is decoded as `EmptyData`; only
				// the reply's chest id matters.
				Exchange<EmptyData>(server, RefreshRiskChest, new RefreshRiskChestRes { chestID = 5 }, () => XSuperRiskDocument.Doc.ReqRefreshRiskChest());
				Assert.True(GameStart.FramesUntil(() => XSuperRiskDocument.Doc.SurpriseChestID == 5));

				RiskBuyRequestArg sent = Exchange<RiskBuyRequestArg>(server, RiskBuyRequest, new RiskBuyRequestRes(), () => XSuperRiskDocument.Doc.ReqBuyOnlineBox());
				// The buy request carries the chest id 5 kept from the refresh reply, and a
				// successful buy resets it to 0.
				Assert.Equal(5, sent.chestID);
				Assert.True(GameStart.FramesUntil(() => XSuperRiskDocument.Doc.SurpriseChestID == 0));
			}
		}

		[Fact]
		public void RiskChestFailuresShowTheirTipAndKeepTheChest()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<EmptyData>(server, RefreshRiskChest, new RefreshRiskChestRes { chestID = 5 }, () => XSuperRiskDocument.Doc.ReqRefreshRiskChest());
				Assert.True(GameStart.FramesUntil(() => XSuperRiskDocument.Doc.SurpriseChestID == 5));

				// The failed refresh carries chest 6, which must not replace the kept chest 5.
				Exchange<EmptyData>(server, RefreshRiskChest, new RefreshRiskChestRes { errorcode = ErrorCode.ERR_FAILED, chestID = 6 }, () => XSuperRiskDocument.Doc.ReqRefreshRiskChest());
				GameStart.TipStaysUp("Operation failed");
				Exchange<RiskBuyRequestArg>(server, RiskBuyRequest, new RiskBuyRequestRes { errorcode = ErrorCode.ERR_FAILED }, () => XSuperRiskDocument.Doc.ReqBuyOnlineBox());
				GameStart.TipStaysUp("Operation failed");
				Assert.Equal(5, XSuperRiskDocument.Doc.SurpriseChestID);
			}
		}

		[Fact]
		public void TowerSweepReplyLeavesItsTimeInTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<SweepTowerArg>(server, SweepTower, new SweepTowerRes { timeleft = 30 }, new RpcC2G_SweepTower());
				// The reply's 30 seconds of sweep time lands in the single tower data.
				Assert.True(GameStart.FramesUntil(() => ExpeditionDoc.SingleTowerData.sweeplefttime == 30));
			}
		}

		[Fact]
		public void TowerRepliesThatFailShowATipOrAreDroppedAndChangeNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<SweepTowerArg>(server, SweepTower, new SweepTowerRes { error = ErrorCode.ERR_INVALID_REQUEST, timeleft = 30 }, new RpcC2G_SweepTower());
				// A refused sweep shows a tip that names the handler.
				GameStart.TipStaysUp("The request was refused: XMainClient.Process_RpcC2G_SweepTower");
				Exchange<SweepTowerArg>(server, SweepTower, new SweepTowerRes { error = ErrorCode.ERR_FAILED, timeleft = 30 }, new RpcC2G_SweepTower());
				GameStart.TipStaysUp("Operation failed");
				Exchange<RefreshSweepRewardArg>(server, RefreshSweepReward, new RefreshSweepRewardRes { error = ErrorCode.ERR_FAILED, refreshResult = 4 }, new RpcC2G_RefreshSweepReward());
				GameStart.TipStaysUp("Operation failed");
				Exchange<GetTowerActivityTopArg>(server, TowerActivityTop, new GetTowerActivityTopRes { error = ErrorCode.ERR_FAILED, maxlevel = 9 }, new RpcC2G_GetTowerActivityTop());
				GameStart.TipStaysUp("Operation failed");

				// An invalid request is dropped without a tip; the reply after it shows it was handled.
				Exchange<GetTowerActivityTopArg>(server, TowerActivityTop, new GetTowerActivityTopRes { error = ErrorCode.ERR_INVALID_REQUEST, maxlevel = 9 }, new RpcC2G_GetTowerActivityTop());
				// Only this later successful reply shows the refused one was handled: once
				// `maxlevel` is 12, the earlier replies have all been processed.
				Exchange<GetTowerActivityTopArg>(server, TowerActivityTop, new GetTowerActivityTopRes { maxlevel = 12 }, new RpcC2G_GetTowerActivityTop());
				Assert.True(GameStart.FramesUntil(() => ExpeditionDoc.SingleTowerData.maxlevel == 12));
				Assert.Null(GameStart.TipText);
				// The failed replies carried 30 and 4, yet sweep time and refresh result stay 0.
				Assert.Equal(0, ExpeditionDoc.SingleTowerData.sweeplefttime);
				Assert.Equal(0, ExpeditionDoc.SweepRefreshResult);
			}
		}

		[Fact]
		public void BoughtTeamSceneCountIsKeptOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_BuyTeamSceneCount buy = new RpcC2G_BuyTeamSceneCount();
				// The reply carries only a count, so the document files it under the type sent
				// here.
				buy.oArg.type = (uint)TeamLevelType.TeamLevelGuildCamp;
				Exchange<BuyTeamSceneCountP>(server, BuyTeamSceneCount, new BuyTeamSceneCountRet { errcode = ErrorCode.ERR_FAILED, count = 4 }, buy);
				GameStart.TipStaysUp("Operation failed");
				// A failed purchase adds no entry for the type, even though its reply carries a
				// count of 4.
				Assert.Empty(ExpeditionDoc.currentDayCount);

				Exchange<BuyTeamSceneCountP>(server, BuyTeamSceneCount, new BuyTeamSceneCountRet { count = 4 }, buy);
				// A successful reply's count of 4 is filed under `TeamLevelGuildCamp`.
				Assert.True(GameStart.FramesUntil(() => ExpeditionDoc.currentDayCount.ContainsKey(TeamLevelType.TeamLevelGuildCamp)));
				Assert.Equal(4, ExpeditionDoc.currentDayCount[TeamLevelType.TeamLevelGuildCamp]);
			}
		}

		[Fact]
		public void PetSyncAndFollowRepliesLeaveThePetInTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_SynPetInfo sync = new RpcC2G_SynPetInfo();
				sync.oArg.uid = 9UL;
				SynPetInfoRes info = new SynPetInfoRes { pet = new PetSingle { uid = 9UL, petid = 3u, level = 7u } };
				// The sync request carries uid 9, and the reply's pet becomes the document's only
				// pet, level 7.
				Assert.Equal(9UL, Exchange<SynPetInfoArg>(server, SynPetInfo, info, sync).uid);
				Assert.True(GameStart.FramesUntil(() => PetDoc.Pets.Count == 1));
				Assert.Equal(7u, PetDoc.Pets[0].level);

				RpcC2G_PetOperation follow = new RpcC2G_PetOperation();
				follow.oArg.type = PetOP.PetFellow;
				follow.oArg.uid = 9UL;
				// The empty success reply is routed by the `PetFellow` type sent, and the follow
				// uid is the uid sent.
				Assert.Equal(PetOP.PetFellow, Exchange<PetOperationArg>(server, PetOperation, new PetOperationRes(), follow).type);
				Assert.True(GameStart.FramesUntil(() => PetDoc.FollowPetUID == 9UL));
			}
		}

		[Fact]
		public void PetOperationsRouteBySentTypeAndFailuresOnlyTip()
		{
			// A pet with uid 9 is synced first so the fight and release operations below have a
			// pet to act on.
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<SynPetInfoArg>(server, SynPetInfo, new SynPetInfoRes { pet = new PetSingle { uid = 9UL } }, new RpcC2G_SynPetInfo());
				RpcC2G_PetOperation fight = new RpcC2G_PetOperation();
				fight.oArg.type = PetOP.PetFight;
				fight.oArg.uid = 9UL;
				// An empty reply to a fight request sets `FightPetUID` from the request's uid.
				Exchange<PetOperationArg>(server, PetOperation, new PetOperationRes(), fight);
				Assert.True(GameStart.FramesUntil(() => PetDoc.FightPetUID == 9UL));

				RpcC2G_PetOperation release = new RpcC2G_PetOperation();
				release.oArg.type = PetOP.PetRelease;
				release.oArg.uid = 9UL;
				// A failed release only tips, and the pet stays in the list.
				Exchange<PetOperationArg>(server, PetOperation, new PetOperationRes { errorcode = ErrorCode.ERR_FAILED }, release);
				GameStart.TipStaysUp("Operation failed");
				Assert.Single(PetDoc.Pets);

				Exchange<PetOperationArg>(server, PetOperation, new PetOperationRes(), release);
				// A successful release removes the pet and also clears the fight uid, since it was
				// the fighting pet.
				Assert.True(GameStart.FramesUntil(() => PetDoc.Pets.Count == 0));
				Assert.Equal(0UL, PetDoc.FightPetUID);

				RpcC2G_PetOperation seat = new RpcC2G_PetOperation();
				seat.oArg.type = PetOP.ExpandSeat;
				Exchange<PetOperationArg>(server, PetOperation, new PetOperationRes(), seat);
				// An `ExpandSeat` reply is kept in `SeatRes`, so a non-null value shows it was
				// handled.
				Assert.True(GameStart.FramesUntil(() => PetDoc.SeatRes != null));
			}
		}

		[Fact]
		public void RaceReconnectKeepsTimeAndRankOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<HorseReConnectArg>(server, HorseReConnect, new HorseReConnectRes { error = ErrorCode.ERR_FAILED, time = 20u, rank = 2u }, new RpcC2G_HorseReConnect());
				GameStart.TipStaysUp("Operation failed");
				// The failed reconnect's rank 2 and time 20 are ignored, and the rank stays 0.
				Assert.Equal(0u, XRaceDocument.Doc.Rank);

				Exchange<HorseReConnectArg>(server, HorseReConnect, new HorseReConnectRes { time = 20u, rank = 2u }, new RpcC2G_HorseReConnect());
				Assert.True(GameStart.FramesUntil(() => XRaceDocument.Doc.Rank == 2u));
				Assert.Equal(20u, XRaceDocument.Doc.CountDownTime);
			}
		}

		[Fact]
		public void GoalListIsKeptByTypeAndAClaimKeepsTheGoalsClaimedIndex()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2M_GoalAwardsGetList list = new RpcC2M_GoalAwardsGetList();
				list.oArg.type = 3u;
				// The reply holds no type, so the list is filed under type 3 from the request, and
				// it is the only key.
				Assert.Equal(3u, Exchange<GoalAwardsGetList_C2M>(server, GoalAwardsGetList, new GoalAwardsGetList_M2C(), list).type);
				Assert.True(GameStart.FramesUntil(() => TargetDoc.TargetRewardList.ContainsKey(3u)));
				Assert.Single(TargetDoc.TargetRewardList);

				RpcC2M_GoalAwardsGetAwards claim = new RpcC2M_GoalAwardsGetAwards();
				claim.oArg.goalAwardsID = 11u;
				// The claim is filed under goal id 11 from the request, with the claimed index 2
				// from the reply.
				Exchange<GoalAwardsGetAwards_C2M>(server, GoalAwardsGetAwards, new GoalAwardsGetAwards_M2C { gottenAwardsIndex = 2u }, claim);
				Assert.True(GameStart.FramesUntil(() => TargetDoc.ClaimedAwardsIndex.ContainsKey(11u)));
				Assert.Equal(2u, TargetDoc.ClaimedAwardsIndex[11u]);
			}
		}

		[Fact]
		public void GoalRepliesThatFailShowATipAndChangeNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<GoalAwardsGetList_C2M>(server, GoalAwardsGetList, new GoalAwardsGetList_M2C { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_GoalAwardsGetList());
				GameStart.TipStaysUp("Operation failed");
				// Here an invalid request does tip, naming the goal list handler.
				Exchange<GoalAwardsGetList_C2M>(server, GoalAwardsGetList, new GoalAwardsGetList_M2C { errorcode = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2M_GoalAwardsGetList());
				GameStart.TipStaysUp("The request was refused: XMainClient.Process_RpcC2M_GoalAwardsGetList");
				Exchange<GoalAwardsGetAwards_C2M>(server, GoalAwardsGetAwards, new GoalAwardsGetAwards_M2C { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_GoalAwardsGetAwards());
				GameStart.TipStaysUp("Operation failed");
				// None of the three failed replies added a list or a claimed index.
				Assert.Empty(TargetDoc.TargetRewardList);
				Assert.Empty(TargetDoc.ClaimedAwardsIndex);
			}
		}
	}
}
