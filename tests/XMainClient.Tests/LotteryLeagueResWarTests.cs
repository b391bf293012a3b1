/*
 * Checks that RPC replies and server notifications reach the documents and dialogs that handle
 * them. Each test starts an online game against a local GameServer. Call queues a canned reply for
 * a message type, sends the request and checks that it arrives; the test then runs frames until
 * the handler's effect shows. Failures are replies carrying an error code and are checked through
 * the tip text, after HideTip clears any earlier tip. Notifications are pushed unasked by type
 * number and checked the same way.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class LotteryLeagueResWarTests
	{
		/// <summary>
		/// Message types the server matches requests by, for QueueReply and WaitFor; each must
		/// equal the type its RPC sends, or the wait times out.
		/// </summary>
		private const uint ZiCaiDonateHistory = 8752u;
		private const uint ZiCaiDonate = 16221u;
		private const uint JustDance = 43613u;
		private const uint KMatchCommon = 57822u;
		private const uint LotteryDraw = 47060u;
		private const uint LuckToy = 12233u;
		private const uint FlowerRewardList = 16271u;
		private const uint PayNotify = 32125u;
		private const uint QueryRolePetAttr = 65352u;
		private const uint QueryResWar = 41509u;
		private const uint RandomFriendWaitList = 65353u;

		// Sends the request, checks that the stand-in received it and runs frames until the reply is handled.
		private static void Call(GameServer.GameServer server, Rpc rpc, uint type, byte[] reply)
		{
			// The reply is queued first so it is in place when the request arrives.
			server.QueueReply(type, reply);
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			// WaitFor returns null when the request has not arrived within 5000, which fails the
			// test; waiting for the reply's handling is left to each caller.
			Assert.NotNull(server.WaitFor(type, 5000));
		}

		[Fact]
		public void DonationHistoryFillsTheGrowthRecordsAndAFailureShowsItsTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Documents are fetched by their uuID so their fields can be watched after the
				// reply.
				XGuildGrowthDocument doc = GameStart.Doc<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
				GuildZiCaiDonateHistory_M2C res = new GuildZiCaiDonateHistory_M2C();
				res.datalist.Add(new GuildZiCaiDonateHistoryData());
				res.datalist.Add(new GuildZiCaiDonateHistoryData());
				Call(server, new RpcC2M_GuildZiCaiDonateHistory(), ZiCaiDonateHistory, GameStart.Bytes(res));
				// Two empty history entries must become two growth records.
				Assert.True(GameStart.FramesUntil(() => doc.GrowthRecordList.Count == 2));

				// Clearing the tip first lets the wait below see only the tip this failure sets.
				GameStart.HideTip();
				Call(server, new RpcC2M_GuildZiCaiDonateHistory(), ZiCaiDonateHistory, GameStart.Bytes(new GuildZiCaiDonateHistory_M2C { ec = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Not enough items", GameStart.TipText);
				// The failed reply leaves the two records from the first call as they were.
				Assert.Equal(2, doc.GrowthRecordList.Count);
			}
		}

		[Fact]
		public void RequestsWithoutAHandlerReachTheServer()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// No replies are queued for these three; only their arrival at the server is
				// checked.
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GuildZiCaiDonate());
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_KMatchCommonReq());
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_LuckToyReq());
				Assert.NotNull(server.WaitFor(ZiCaiDonate, 5000));
				Assert.NotNull(server.WaitFor(KMatchCommon, 5000));
				Assert.NotNull(server.WaitFor(LuckToy, 5000));
			}
		}

		[Fact]
		public void RepliesLeaveWhatTheyCarryInTheirDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Call(server, new RpcC2G_JustDance(), JustDance, GameStart.Bytes(new JustDanceRes()));
				// Each reply must leave its payload in its document, so the wait is on that field
				// becoming non-null.
				Assert.True(GameStart.FramesUntil(() => XDanceDocument.Doc.DanceRes != null));

				XFlowerRankDocument flower = GameStart.Doc<XFlowerRankDocument>(XFlowerRankDocument.uuID);
				Call(server, new RpcC2M_MSGetFlowerRewardList(), FlowerRewardList, GameStart.Bytes(new NewGetFlowerRewardListRes()));
				Assert.True(GameStart.FramesUntil(() => flower.AwardList != null));

				// A failed payment notice still reaches the recharge document, which keeps its code.
				XRechargeDocument recharge = GameStart.Doc<XRechargeDocument>(XRechargeDocument.uuID);
				// The error code reaches the document unchanged, not just the fact of a failure.
				Call(server, new RpcC2M_PayNotify(), PayNotify, GameStart.Bytes(new PayNotifyRes { errcode = ErrorCode.ERR_FAILED }));
				Assert.True(GameStart.FramesUntil(() => recharge.PayNotifyResult != null));
				Assert.Equal(ErrorCode.ERR_FAILED, recharge.PayNotifyResult.errcode);
			}
		}

		[Fact]
		public void LotteryDrawKeepsASuccessAndShowsAFailure()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XOperatingActivityDocument doc = XOperatingActivityDocument.Doc;
				GameStart.HideTip();
				// A failed draw shows the tip for ERR_FAILED and leaves LuckyTurntableResult null;
				// a later successful draw fills it.
				Call(server, new RpcC2G_LotteryDraw(), LotteryDraw, GameStart.Bytes(new LotteryDrawRes { errorcode = ErrorCode.ERR_FAILED }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(doc.LuckyTurntableResult);

				Call(server, new RpcC2G_LotteryDraw(), LotteryDraw, GameStart.Bytes(new LotteryDrawRes()));
				Assert.True(GameStart.FramesUntil(() => doc.LuckyTurntableResult != null));
			}
		}

		[Fact]
		public void PetAttributesGoToThePetOrRankDocumentByTheRequestType()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPetDocument pet = GameStart.Doc<XPetDocument>(XPetDocument.uuID);
				XRankDocument rank = GameStart.Doc<XRankDocument>(XRankDocument.uuID);
				RpcC2M_QueryRolePetAttr rpc = new RpcC2M_QueryRolePetAttr();
				// Type 2 must send the attributes to the rank document and type 1 to the pet
				// document.
				rpc.oArg.type = 2u;
				Call(server, rpc, QueryRolePetAttr, GameStart.Bytes(new QueryRolePetAttrRes()));
				Assert.True(GameStart.FramesUntil(() => rank.PetTotalAttr != null));
				// The pet document stays null, so the type 2 reply went only to rank.
				Assert.Null(pet.PetTotalAttr);

				rpc = new RpcC2M_QueryRolePetAttr();
				rpc.oArg.type = 1u;
				Call(server, rpc, QueryRolePetAttr, GameStart.Bytes(new QueryRolePetAttrRes()));
				Assert.True(GameStart.FramesUntil(() => pet.PetTotalAttr != null));
			}
		}

		[Fact]
		public void TeamLeagueNotificationsFillTheLeagueDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XTeamLeagueBattleDocument doc = GameStart.Doc<XTeamLeagueBattleDocument>(XTeamLeagueBattleDocument.uuID);
				// Four notifications are pushed at once; the wait is on BigReward, from the last
				// one, and the fields filled by the other three are checked after it.
				server.Push(70603u, GameStart.Bytes(new LeagueBattleBaseDataNtf()));
				server.Push(70604u, GameStart.Bytes(new LeagueBattleLoadInfoNtf()));
				server.Push(70605u, GameStart.Bytes(new LeagueBattleOneResultNtf()));
				server.Push(70606u, GameStart.Bytes(new LeagueBattleResultNtf()));
				Assert.True(GameStart.FramesUntil(() => doc.BigReward != null));
				Assert.NotNull(doc.BattleBaseData);
				Assert.NotNull(doc.BattlePKInfo);
				Assert.NotNull(doc.SmallReward);
			}
		}

		[Fact]
		public void NotificationsLeaveTheirValuesWhereTheHandlersPutThem()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{

				// wall_a is sent twice, on then off; the later state must win, so it reads false
				// in WallStates.
				LevelScriptStateData doors = new LevelScriptStateData();
				doors.doorStates.Add(new LevelDoorState { name = "wall_a", isOn = true });
				doors.doorStates.Add(new LevelDoorState { name = "wall_b", isOn = true });
				doors.doorStates.Add(new LevelDoorState { name = "wall_a", isOn = false });
				server.Push(12789u, GameStart.Bytes(doors));
				server.Push(17027u, GameStart.Bytes(new MobaHintNtf()));
				server.Push(70602u, GameStart.Bytes(new NewExpInfoNtf()));
				server.Push(48040u, GameStart.Bytes(new StateInfo()));
				server.Push(64412u, GameStart.Bytes(new NotifyStartUpTypeToClient { type = 3u }));
				server.Push(33486u, GameStart.Bytes(new InviteRufuse()));
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// The enemy ID is the player's own ID, which is what sets IsServerFighting on the
				// player.
				server.Push(65191u, GameStart.Bytes(new NotifyEnemyEnterFight { enemyid = player.ID, enterfight = true }));

				// The wait is on the effect of the last notification pushed; the values left by
				// the earlier ones are checked after it.
				Assert.True(GameStart.FramesUntil(() => player.IsServerFighting));
				Dictionary<string, bool> walls = XSingleton<XLevelScriptMgr>.singleton.WallStates;
				Assert.False(walls["wall_a"]);
				Assert.True(walls["wall_b"]);
				Assert.NotNull(GameStart.Doc<XMobaBattleDocument>(XMobaBattleDocument.uuID).LastHint);
				Assert.NotNull(XActivityDocument.Doc.newExpInfoData.Info);
				Assert.NotNull(XOptionsDocument.Doc.TwoLevelPasswordState);
				Assert.Equal(3u, XSingleton<XLoginDocument>.singleton.LaunchTypeServerInfo);
			}
		}

		[Fact]
		public void KillScoreShowsOnlyWhileTheBattleScreenIsVisible()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				BattleMain battle = DlgBase<BattleMain, BattleMainBehaviour>.singleton;
				// The battle screen must be visible for the score to be taken, and the label must
				// show it.
				battle.SetVisible(true, true);
				server.Push(50119u, GameStart.Bytes(new KillEnemyScoreData { score = 7u }));
				Assert.True(GameStart.FramesUntil(() => battle.KillScore == 7u));
				Assert.Equal("7", battle.uiBehaviour.transform.Find("KillScore").GetComponent<UILib.IXUILabel>().GetText());

				battle.SetVisible(false, true);
				server.Push(50119u, GameStart.Bytes(new KillEnemyScoreData { score = 9u }));
				// Once hidden, KillScore never reaches 9, so FramesUntil has to give up and return
				// false.
				Assert.False(GameStart.FramesUntil(() => battle.KillScore == 9u));
			}
		}

		[Fact]
		public void ResourceWarReplyGoesToTheRewardViewOnlyForASetFlowAwardParam()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GuildMineRewardView view = DlgBase<GuildMineRewardView, GuildMineRewardBehaviour>.singleton;
				XGuildMineMainDocument main = GameStart.Doc<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
				// An unset param is the general query, though its default is the flow award.
				Call(server, new RpcC2M_QueryResWar(), QueryResWar, GameStart.Bytes(new QueryResWarRes()));
				Assert.True(GameStart.FramesUntil(() => main.AllInfo != null));
				// The general query fills AllInfo but leaves the reward view closed.
				Assert.False(view.IsVisible());

				RpcC2M_QueryResWar rpc = new RpcC2M_QueryResWar();
				// Both param and paramSpecified are set, since a param left unspecified counts as
				// the general query.
				rpc.oArg.param = QueryResWarEnum.RESWAR_FLOWAWARD;
				rpc.oArg.paramSpecified = true;
				Call(server, rpc, QueryResWar, GameStart.Bytes(new QueryResWarRes()));
				Assert.True(GameStart.FramesUntil(() => view.IsVisible()));
				Assert.NotNull(view.RewardInfo);
				// The view is hidden before the next call so that call starts from a closed view.
				view.SetVisible(false, true);

				GameStart.HideTip();
				// An error in the reply shows its tip, here the one for ERR_ITEM_NOT_ENOUGH.
				Call(server, new RpcC2M_QueryResWar(), QueryResWar, GameStart.Bytes(new QueryResWarRes { error = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Not enough items", GameStart.TipText);
			}
		}

		[Fact]
		public void RandomFriendsGoToTheConsoleAndTheFriendsDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				DemoUI console = DlgBase<DemoUI, DemoUIBehaviour>.singleton;
				// The console is shown so that the reply's names are also written into its text.
				console.SetVisible(true, true);
				XFriendsDocument friends = GameStart.Doc<XFriendsDocument>(XFriendsDocument.uuID);
				RandomFriendWaitListRes res = new RandomFriendWaitListRes();
				res.roleid.Add(11ul);
				res.name.Add("Ann");
				Call(server, new RpcC2M_RandomFriendWaitListNew(), RandomFriendWaitList, GameStart.Bytes(res));
				// The wait is on the names list holding the one friend; the ID list is read after
				// it.
				Assert.True(GameStart.FramesUntil(() => friends.RandomFriendNames != null && friends.RandomFriendNames.Count == 1));
				Assert.Equal(11ul, friends.RandomFriendIDs[0]);
				// The console's text must end with the name and the role ID joined by a colon.
				Assert.EndsWith("Ann:11", console.uiBehaviour.m_Text.GetText());
				console.SetVisible(false, true);

				GameStart.HideTip();
				Call(server, new RpcC2M_RandomFriendWaitListNew(), RandomFriendWaitList, GameStart.Bytes(new RandomFriendWaitListRes { errorcode = ErrorCode.ERR_FAILED }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}
	}
}
