/*
 * Runs the client against a test GameServer to check how replies and pushed notices change
 * documents and open screens. Exchange is the shared path for requests: it queues the reply, sends
 * the rpc, and polls the server's received frames until the new request shows up. It then returns
 * the bytes the server got, which tests decode to check the argument that was sent. Notices are
 * pushed by message type number with server.Push. Client state changes on frames, so checks on it
 * follow GameStart.FramesUntil. Checks on a refused reply come after GameStart.HideTip, so that
 * the next tip seen is that reply's error text.
 */
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using XMainClient.UI;
using XMainClient.UI.Equip.LevelUp;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class TeamPasswordRiftTests
	{
		// Sends the request with the reply queued for it; returns what the stand-in read.
		private static byte[] Exchange<TRes>(GameServer.GameServer server, Rpc rpc, TRes res)
		{
			// The same type id is used to queue the reply and to pick this rpc's frames out of
			// everything the server received.
			uint type = rpc.GetRpcType();
			// Counts frames of this type already received earlier in the same test; the frame for
			// this call is expected at index before.
			int before = server.Received.FindAll(f => f.Type == type).Count;
			// The reply is queued before Send, so it is ready the moment the request arrives.
			server.QueueReply(type, GameStart.Bytes(res));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			List<GameServer.ReceivedFrame> frames = null;
			// Polls every 10 ms for up to 500 tries, about 5 seconds. It stops once a frame beyond
			// the earlier count appears.
			for (int i = 0; i < 500 && (frames == null || frames.Count == before); i++)
			{
				System.Threading.Thread.Sleep(10);
				frames = server.Received.FindAll(f => f.Type == type);
			}
			// On a timeout this fails the test instead of indexing past the end of the list.
			Assert.True(frames.Count > before);
			// Returns the first frame sent by this call. For example, with two earlier frames of
			// this type it returns frames[2].
			return frames[before].Data;
		}

		[Fact]
		public void RemovedFriendLeavesTheListAndTheOpenTeamPageCountsTheRest()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFriendsDocument friends = GameStart.Doc<XFriendsDocument>(XFriendsDocument.uuID);
				// Seeds the two friends that the removal replies act on.
				friends.FriendIDs.AddRange(new ulong[] { 8UL, 9UL });
				XTeamView team = DlgBase<XTeamView, TabDlgBehaviour>.singleton;
				// The team view is opened so the reply's update of its friend count can be read
				// from the view.
				team.SetVisible(true, true);
				RpcC2M_RemoveFriendNew rpc = new RpcC2M_RemoveFriendNew();
				rpc.oArg.friendroleid = 8UL;
				// Decodes the bytes the server received to check that role 8 was the one sent for
				// removal.
				Assert.Equal(8UL, GameStart.Message<RemoveFriendArg>(Exchange(server, rpc, new RemoveFriendRes())).friendroleid);
				Assert.True(GameStart.FramesUntil(() => friends.FriendIDs.Count == 1));
				// Two friends minus the removed one leaves a FriendCount label of 1.
				Assert.Equal("1", GameStart.Label(team._MyTeamHandler.transform, "FriendCount"));
				// A refused removal keeps the friend and shows its error.
				GameStart.HideTip();
				rpc = new RpcC2M_RemoveFriendNew();
				rpc.oArg.friendroleid = 9UL;
				Exchange(server, rpc, new RemoveFriendRes { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The refused removal keeps role 9 in the list.
				Assert.Equal(new List<ulong> { 9UL }, friends.FriendIDs);
				// The team view is a shared singleton, so it is hidden again before the session
				// ends.
				team.SetVisible(false, true);
			}
		}

		[Fact]
		public void PartyExchangeRepliesRemoveOneRequestOrAll()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRequestDocument doc = GameStart.Doc<XRequestDocument>(XRequestDocument.uuID);
				// Three pending requests. Operate type 3 with launch role 2 is expected to remove
				// only that one.
				doc.RequestRoleIDs.AddRange(new ulong[] { 1UL, 2UL, 3UL });
				RequestDlg.singleton.SetVisible(true, true);
				RpcC2G_ReplyPartyExchangeItemOpt rpc = new RpcC2G_ReplyPartyExchangeItemOpt();
				rpc.oArg.operate_type = 3u;
				rpc.oArg.lauch_role_id = 2UL;
				// The decoded argument confirms which launch role the server got.
				ReplyPartyExchangeItemOptArg sent = GameStart.Message<ReplyPartyExchangeItemOptArg>(Exchange(server, rpc, new ReplyPartyExchangeItemOptRes()));
				Assert.Equal(2UL, sent.lauch_role_id);
				// MainInterfaceNum follows the remaining count: 3 - 1 = 2.
				Assert.True(GameStart.FramesUntil(() => doc.MainInterfaceNum == 2));
				Assert.Equal(new List<ulong> { 1UL, 3UL }, doc.RequestRoleIDs);
				// The request dialog closes after the single removal.
				Assert.False(RequestDlg.singleton.IsVisible());
				rpc = new RpcC2G_ReplyPartyExchangeItemOpt();
				// Operate type 2 carries no role id and clears every remaining request.
				rpc.oArg.operate_type = 2u;
				Exchange(server, rpc, new ReplyPartyExchangeItemOptRes());
				Assert.True(GameStart.FramesUntil(() => doc.RequestRoleIDs.Count == 0));
				// A refused reply only shows its error.
				doc.RequestRoleIDs.Add(4UL);
				GameStart.HideTip();
				rpc = new RpcC2G_ReplyPartyExchangeItemOpt();
				rpc.oArg.operate_type = 2u;
				Exchange(server, rpc, new ReplyPartyExchangeItemOptRes { result = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The refused reply leaves exactly the one request that was added.
				Assert.Single(doc.RequestRoleIDs);
			}
		}

		[Fact]
		public void EnemyTimeInTheHallEndsTheExplorationAndOpensTheFightNotice()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GuildMineMainView main = DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton;
				GuildMinePVPBeginView begin = DlgBase<GuildMinePVPBeginView, GuildMinePVPBeginBehaviour>.singleton;
				main.SetVisible(true, true);
				// A nonzero explore time makes a reset to zero visible.
				main.CurExploreLeftTime = 30f;
				// Outside the hall the notice changes nothing.
				GameStart.EnterScene(server, 2u, SceneType.SCENE_RIFT);
				server.Push(48125u, GameStart.Bytes(new ResWarEnemyTime()));
				// FramesUntil returns false when the condition never holds, so this checks that
				// the fight notice stays hidden through the whole wait outside the hall.
				Assert.False(GameStart.FramesUntil(() => begin.IsVisible()));
				// Outside the hall the explore time keeps its 30.
				Assert.Equal(30f, main.CurExploreLeftTime);
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				// The same notice again, now in a hall scene.
				server.Push(48125u, GameStart.Bytes(new ResWarEnemyTime()));
				Assert.True(GameStart.FramesUntil(() => begin.IsVisible()));
				// In the hall the exploration ends and its time drops to 0.
				Assert.Equal(0f, main.CurExploreLeftTime);
				// The explore time label must match zero seconds formatted with these
				// TimeFormatString arguments.
				Assert.Equal(XSingleton<UiUtility>.singleton.TimeFormatString(0, 2, 3, 4, false, true), main.uiBehaviour.m_ExploreTime.GetText());
				// Both dialogs are shared singletons, so they are hidden before the session ends.
				main.SetVisible(false, true);
				begin.SetVisible(false, true);
			}
		}

		[Fact]
		public void RiftFirstPassClaimMarksItsFloorAndErrorsShowTheirTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRiftDocument doc = GameStart.Doc<XRiftDocument>(XRiftDocument.uuID);
				RpcC2G_RiftFirstPassReward rpc = new RpcC2G_RiftFirstPassReward();
				rpc.oArg.opType = RiftFirstPassOpType.Rift_FirstPass_Op_GetReward;
				rpc.oArg.floor = 5u;
				// Decodes the sent argument to check that floor 5 reached the server.
				Assert.Equal(5u, GameStart.Message<RiftFirstPassRewardArg>(Exchange(server, rpc, new RiftFirstPassRewardRes())).floor);
				Assert.True(GameStart.FramesUntil(() => doc.FirstPassReply != null));
				// Only floor 5 is listed. The floors are stored as int even though the argument is
				// uint.
				Assert.Equal(new List<int> { 5 }, doc.FirstPassClaimedFloors);
				// The document also keeps the operation type of the handled request.
				Assert.Equal(RiftFirstPassOpType.Rift_FirstPass_Op_GetReward, doc.FirstPassOp);
				GameStart.HideTip();
				rpc = new RpcC2G_RiftFirstPassReward();
				rpc.oArg.opType = RiftFirstPassOpType.Rift_FirstPass_Op_GetReward;
				rpc.oArg.floor = 6u;
				// Floor 6 is refused with ERR_INVALID_REQUEST.
				Exchange(server, rpc, new RiftFirstPassRewardRes { error = ErrorCode.ERR_INVALID_REQUEST });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// The tip for that error ends with the full name of the rpc's processing class.
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2G_RiftFirstPassReward", GameStart.TipText);
				// The refused floor is never added to the claimed list.
				Assert.DoesNotContain(6, doc.FirstPassClaimedFloors);
			}
		}

		[Fact]
		public void SceneAndSpecialStateNoticesReachTheSceneAndTheirEntity()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// One scene state notice both marks the scene as started and sets the player's
				// special state to 3.
				server.Push(4376u, GameStart.Bytes(new SceneStateNtf { state = new SceneState { isready = true }, rolespecialstate = 3u }));
				Assert.True(GameStart.FramesUntil(() => player.SpecialState == 3u));
				Assert.True(XSingleton<XScene>.singleton.SceneStarted);
				// That notice carries no effect mask, and the player's mask then reads
				// uint.MaxValue.
				Assert.Equal(uint.MaxValue, player.SpecialStateEffectMask);
				// A notice for an entity not on this client is dropped.
				server.Push(11703u, GameStart.Bytes(new SpecialStateNtf { uid = player.ID + 1UL, state = 9u, effectmask = 1u }));
				server.Push(11703u, GameStart.Bytes(new SpecialStateNtf { uid = player.ID, state = 4u, effectmask = 2u }));
				Assert.True(GameStart.FramesUntil(() => player.SpecialState == 4u));
				// Only the notice addressed to the player's own id sets state 4 and mask 2.
				Assert.Equal(2u, player.SpecialStateEffectMask);
			}
		}

		[Fact]
		public void ServerOpenDayIsKeptAndTheOpenMainScreenShowsTheActivityEffect()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMainInterface main = DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton;
				// The main screen is opened first so the notice's effect on it can be read.
				main.SetVisible(true, true);
				server.Push(23820u, GameStart.Bytes(new ServerOpenDay { openday = 12u, week = 2u, daybeginsecdiff = 3600u, nowTime = 1700000000u }));
				XCommonDocument doc = XCommonDocument.Doc;
				Assert.True(GameStart.FramesUntil(() => doc.ServerOpenDay == 12u));
				// The week compares as an int, while the day, seconds and time compare as uint.
				Assert.Equal(2, doc.ServerOpenWeek);
				Assert.Equal(3600u, doc.SeverOpenSecond);
				Assert.Equal(1700000000u, doc.ServerTimeSince1970);
				// The ActivityEffect sprite under the main screen turns visible after the notice.
				Assert.True(main.uiBehaviour.transform.Find("ActivityEffect").GetComponent<IXUISprite>().IsVisible());
				main.SetVisible(false, true);
			}
		}

		[Fact]
		public void HeroPickKeepsTheSentHeroAndAHeroNoLongerChoosableCountsAsPicked()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XHeroBattleSkillDocument doc = GameStart.Doc<XHeroBattleSkillDocument>(XHeroBattleSkillDocument.uuID);
				GameStart.HideTip();
				RpcC2G_SetHeroInHeroBattle rpc = new RpcC2G_SetHeroInHeroBattle();
				rpc.oArg.heroid = 3u;
				// ERR_CANTCHOOSEHERO still counts as a pick (AlreadySelectHero) and shows its tip,
				// but SelectHeroID stays 0.
				Exchange(server, rpc, new SetHeroInHeroBattleRes { errorcode = ErrorCode.ERR_CANTCHOOSEHERO });
				Assert.True(GameStart.FramesUntil(() => doc.AlreadySelectHero));
				Assert.Equal("This hero can no longer be chosen", GameStart.TipText);
				Assert.Equal(0u, doc.SelectHeroID);
				rpc = new RpcC2G_SetHeroInHeroBattle();
				rpc.oArg.heroid = 7u;
				// A successful pick sends hero 7 and keeps it as the selected hero.
				Assert.Equal(7u, GameStart.Message<SetHeroInHeroBattleArg>(Exchange(server, rpc, new SetHeroInHeroBattleRes())).heroid);
				Assert.True(GameStart.FramesUntil(() => doc.SelectHeroID == 7u));
			}
		}

		[Fact]
		public void SecondPasswordRepliesTipByOperationAndKeepTheData()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XOptionsDocument doc = XOptionsDocument.Doc;
				// Expected tip per operator type, read at index op - 1 for ops 1 through 4.
				string[] tips = { "Second password set", "Second password removal requested", "Second password removal cancelled", "Second password turned off" };
				for (uint op = 1u; op <= 4u; op++)
				{
					GameStart.HideTip();
					RpcC2G_SetPasswrodProtectState rpc = new RpcC2G_SetPasswrodProtectState();
					rpc.oArg.operatorType = op;
					// Each pass checks that the operator type reached the server unchanged.
					Assert.Equal(op, GameStart.Message<SetPasswrodProtectStateArg>(Exchange(server, rpc, new SetPasswrodProtectStateRes())).operatorType);
					Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
					Assert.Equal(tips[op - 1u], GameStart.TipText);
					// The document holds the reply object itself after each successful operation.
					Assert.Same(rpc.oRes, doc.TwoLevelPasswordData);
				}
				// After the successful operations the password counts as verified.
				Assert.True(doc.IsVerifiedPassword);
				GameStart.HideTip();
				RpcC2G_SetPasswrodProtectState failed = new RpcC2G_SetPasswrodProtectState();
				failed.oArg.operatorType = 1u;
				Exchange(server, failed, new SetPasswrodProtectStateRes { errorCode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// A failed reply shows its error and is not stored as the password data.
				Assert.NotSame(failed.oRes, doc.TwoLevelPasswordData);
			}
		}

		[Fact]
		public void RoleConfigReplyOfAnOptionOutsideThePasswordRangeIsIgnored()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				RpcC2G_SetRoleConfig rpc = new RpcC2G_SetRoleConfig();
				// The option is sent under its enum name as a string.
				rpc.oArg.type = XOptionsDefine.OD_NO_REFORGE_CONFIRM.ToString();
				rpc.oArg.value = "1";
				Assert.Equal("OD_NO_REFORGE_CONFIRM", GameStart.Message<SetRoleConfigReq>(Exchange(server, rpc, new SetRoleConfigRes { errorcode = ErrorCode.ERR_FAILED })).type);
				// The wait ends once the failed reply has been read into oRes.
				Assert.True(GameStart.FramesUntil(() => rpc.oRes.errorcode == ErrorCode.ERR_FAILED));
				// Two more frames give any handler time to show a tip, so the null check below
				// means nothing was shown.
				GameStart.Frames(2);
				Assert.Null(GameStart.TipText);
				// This option is outside the range the reply handler acts on, so even a failure
				// neither tips nor changes its value of 0.
				Assert.Equal(0, XOptionsDocument.Doc.GetValue(XOptionsDefine.OD_NO_REFORGE_CONFIRM));
			}
		}

		[Fact]
		public void StarDragonCountRewardsAndRollsAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XOperatingActivityDocument doc = XOperatingActivityDocument.Doc;
				StarDragonCountReward reward = new StarDragonCountReward { count = 10u };
				reward.item_list.Add(new ItemBrief { itemID = 101u, itemCount = 2u });
				server.Push(29045u, GameStart.Bytes(reward));
				// The count in the reward notice becomes the roll count, and its item list becomes
				// the count rewards.
				Assert.True(GameStart.FramesUntil(() => doc.StarDragonRollCount == 10));
				Assert.Equal(101u, doc.StarDragonCountRewards[0].itemID);
				StarDragonRollRes res = new StarDragonRollRes { luck = 3u, total_count = 11u, luck_index = 2u };
				res.items.Add(new ItemBrief { itemID = 102u, itemCount = 1u });
				Exchange(server, new RpcC2G_StarDragonRoll(), res);
				Assert.True(GameStart.FramesUntil(() => doc.StarDragonTotalCount == 11));
				// A successful roll stores luck, total count, luck index and the rolled items.
				Assert.Equal(3, doc.StarDragonLuck);
				Assert.Equal(2u, doc.StarDragonLuckIndex);
				Assert.Equal(102u, doc.StarDragonLotteryItems[0].itemID);
				GameStart.HideTip();
				// A failed roll carries total_count 12, but the stored total stays at 11.
				Exchange(server, new RpcC2G_StarDragonRoll(), new StarDragonRollRes { result = ErrorCode.ERR_FAILED, total_count = 12u });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Equal(11, doc.StarDragonTotalCount);
			}
		}

		[Fact]
		public void TeamQueriesSetTheMirrorTypeAndInvitesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XTeamInviteDocument invites = GameStart.Doc<XTeamInviteDocument>(XTeamInviteDocument.uuID);
				RpcC2M_TeamRequestC2M rpc = new RpcC2M_TeamRequestC2M();
				rpc.oArg.request = TeamOperate.TEAM_MIRROR_TYPE;
				TeamOPRes res = new TeamOPRes { mirrorhelptype = TeamRoleMirrorHelpType.TRMHT_REFUSE_ALL };
				// Decoding the sent argument confirms that the mirror-type query reached the
				// server.
				Assert.Equal(TeamOperate.TEAM_MIRROR_TYPE, GameStart.Message<TeamOPArg>(Exchange(server, rpc, res)).request);
				// The reply's mirror help type is mapped into the invite document's own enum.
				Assert.True(GameStart.FramesUntil(() => invites.MyMirrorType == XTeamInviteListDataNew.RoleMirrorHelpType.TRMHT_REFUSE_ALL));
				// The team document also keeps the argument of the last team request.
				Assert.Same(rpc.oArg, GameStart.Doc<XTeamDocument>(XTeamDocument.uuID).LastTeamOpArg);
				// The day count query also hands its reply to the expedition document.
				rpc = new RpcC2M_TeamRequestC2M();
				rpc.oArg.request = TeamOperate.TEAM_QUERYCOUNT;
				Exchange(server, rpc, new TeamOPRes { mirrorhelptype = TeamRoleMirrorHelpType.TRMHT_REFUSE_STRANGER });
				// The day-count query updates the mirror type as well.
				Assert.True(GameStart.FramesUntil(() => invites.MyMirrorType == XTeamInviteListDataNew.RoleMirrorHelpType.TRMHT_REFUSE_STRANGER));
				Assert.Same(rpc.oRes, GameStart.Doc<XExpeditionDocument>(XExpeditionDocument.uuID).TeamCountRes);
				GameStart.HideTip();
				rpc = new RpcC2M_TeamRequestC2M();
				rpc.oArg.request = TeamOperate.TEAM_MIRROR_TYPE;
				// The refused reply carries TRMHT_NORMAL, and the type from the earlier query must
				// stay.
				Exchange(server, rpc, new TeamOPRes { result = ErrorCode.ERR_INVALID_REQUEST, mirrorhelptype = TeamRoleMirrorHelpType.TRMHT_NORMAL });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_TeamRequestC2M", GameStart.TipText);
				Assert.Equal(XTeamInviteListDataNew.RoleMirrorHelpType.TRMHT_REFUSE_STRANGER, invites.MyMirrorType);
				// An incoming team invite notice is queued by the invite document.
				server.Push(1221u, GameStart.Bytes(new TeamInvite { inviteID = 4u, invfromrolename = "Ann" }));
				Assert.True(GameStart.FramesUntil(() => invites.InvitesComing.Count == 1));
				Assert.Equal("Ann", invites.InvitesComing[0].invfromrolename);
			}
		}

		[Fact]
		public void PlatformFriendTeamRequestIsKeptAsAnInviteShareNotice()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFriendsView view = XFriendsView.singleton;
				view.SetVisible(true, true);
				// Notices may already exist from earlier handling, so the count is taken before
				// the push.
				int before = view.ShareNotices.Count;
				server.Push(37841u, GameStart.Bytes(new TeamRequestPlatFreind2ClientData { openID = "p1" }));
				Assert.True(GameStart.FramesUntil(() => view.ShareNotices.Count == before + 1));
				Assert.Equal("p1", view.ShareNotices[before].OpenID);
				// A team request from a platform friend is stored as an Invite share.
				Assert.Equal(XFriendsView.ShareType.Invite, view.ShareNotices[before].Type);
				// The share notice label shows the friend's openID.
				Assert.Equal("p1", view.uiBehaviour.m_ShareNotice.GetText());
				view.SetVisible(false, true);
			}
		}

		[Fact]
		public void BattleScreensShowTeleportNoticesAndWatchCounts()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				BattleMain battle = BattleMain.singleton;
				SpectateSceneView spectate = DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton;
				battle.SetVisible(true, true);
				spectate.SetVisible(true, true);
				// The battle screen's Notice label shows the teleport text.
				IXUILabel notice = battle.uiBehaviour.transform.Find("Notice").GetComponent<IXUILabel>();
				server.Push(27305u, GameStart.Bytes(new TeleportNoticeState { onnotice = true }));
				// onnotice true sets the text and shows the label.
				Assert.True(GameStart.FramesUntil(() => notice.GetText() == "Everyone is being teleported"));
				Assert.True(notice.IsVisible());
				server.Push(27305u, GameStart.Bytes(new TeleportNoticeState { onnotice = false }));
				// onnotice false hides the label again.
				Assert.True(GameStart.FramesUntil(() => !notice.IsVisible()));
				server.Push(23415u, GameStart.Bytes(new WatchBattleData { watchNum = 12u, commendNum = 3u }));
				// The watch and commend counts land on the spectate handler's labels.
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(spectate.SpectateHandler.transform, "WatchNum") == "12"));
				Assert.Equal("3", GameStart.Label(spectate.SpectateHandler.transform, "CommendNum"));
				// The battle screen also shows the watch count under Spectate/WatchNum.
				Assert.Equal("12", GameStart.Label(battle.uiBehaviour.transform, "Spectate/WatchNum"));
				// Both screens are shared singletons and are hidden before the session ends.
				battle.SetVisible(false, true);
				spectate.SetVisible(false, true);
			}
		}

		[Fact]
		public void WorldChannelTimesLeftShowInTheChat()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XChatView chat = DlgBase<XChatView, XChatBehaviour>.singleton;
				chat.SetVisible(true, true);
				// The left-times count shows as plain text in the world speak label.
				server.Push(37503u, GameStart.Bytes(new WorldChannelLeftTimesNtf { leftTimes = 4u }));
				Assert.True(GameStart.FramesUntil(() => chat.uiBehaviour.m_WorldSpeakTimes.GetText() == "4"));
				chat.SetVisible(false, true);
			}
		}

		[Fact]
		public void NoticesAndRepliesHandedOverWholeAreKeptByTheirDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Three notices are pushed back to back. The sprite notice goes last, so once it
				// is handled the roll and remote nest notices are too.
				server.Push(41146u, GameStart.Bytes(new StartRollNtfData { info = new ItemBrief { itemID = 55u, itemCount = 1u } }));
				server.Push(48628u, GameStart.Bytes(new RemoteNestClentData()));
				server.Push(197u, GameStart.Bytes(new SpriteChanged()));
				Assert.True(GameStart.FramesUntil(() => GameStart.Doc<XSpriteSystemDocument>(XSpriteSystemDocument.uuID).LastSpriteChange != null));
				Assert.Equal(55u, GameStart.Doc<XRollDocument>(XRollDocument.uuID).RollItem.itemID);
				Assert.NotNull(XRemoteNestDocument.Doc.BaseInfo);
				RpcC2M_TopDragonNestDonate donate = new RpcC2M_TopDragonNestDonate();
				Exchange(server, donate, new TopDragonNestDonateRes());
				RpcC2T_UpLoadAudioToGate upload = new RpcC2T_UpLoadAudioToGate();
				Exchange(server, upload, new UpLoadAudioRes());
				// The null check is needed because LastUpload and oRes both start null and would
				// compare equal before any reply.
				Assert.True(GameStart.FramesUntil(() => XSingleton<XChatVoiceMgr>.singleton.LastUpload == upload.oRes && upload.oRes != null));
				// The donate exchange came before the upload, so by now its reply has been handed
				// to the dragon nest document.
				Assert.Same(donate.oRes, GameStart.Doc<XDragonNestDocument>(XDragonNestDocument.uuID).DonateReply);
			}
		}

		[Fact]
		public void CutPageRepliesGoToTheArtifactOrEmblemPagesByOperation()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_UseCutPage artifact = new RpcC2G_UseCutPage();
				// Op 1 sends the reply to the artifact document and op 2 to the emblem document.
				artifact.oArg.op = 1u;
				Assert.Equal(1u, GameStart.Message<UseCutPageArg>(Exchange(server, artifact, new UseCutPageRes())).op);
				Assert.True(GameStart.FramesUntil(() => ArtifactDocument.Doc.CutPageUseReply != null));
				RpcC2G_UseCutPage emblem = new RpcC2G_UseCutPage();
				emblem.oArg.op = 2u;
				Exchange(server, emblem, new UseCutPageRes());
				Assert.True(GameStart.FramesUntil(() => XEmblemDocument.Doc.CutPageUseReply != null));
				// Each document keeps the argument of the request it handled.
				Assert.Same(artifact.oArg, ArtifactDocument.Doc.CutPageUseArg);
				Assert.Same(emblem.oArg, XEmblemDocument.Doc.CutPageUseArg);
				GameStart.HideTip();
				RpcC2G_UseCutPage failed = new RpcC2G_UseCutPage();
				failed.oArg.op = 1u;
				Exchange(server, failed, new UseCutPageRes { errorCode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The failed reply leaves the artifact document with the earlier argument.
				Assert.Same(artifact.oArg, ArtifactDocument.Doc.CutPageUseArg);
			}
		}

		[Fact]
		public void EquipUpgradeReplyIsKeptByTheLevelUpScreenUnlessRefused()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				EquipmentLevelUpView view = DlgBase<EquipmentLevelUpView, EquipmentLevelUpBehaviour>.singleton;
				RpcC2G_UpgradeEquip done = new RpcC2G_UpgradeEquip();
				Exchange(server, done, new UpgradeEquipRes());
				// Both the reply and the argument are kept by the level-up view. The null check
				// stops null == null from passing early.
				Assert.True(GameStart.FramesUntil(() => view.LevelUpReply == done.oRes && done.oRes != null));
				Assert.Same(done.oArg, view.LevelUpArg);
				GameStart.HideTip();
				// A refused upgrade only shows its error tip.
				Exchange(server, new RpcC2G_UpgradeEquip(), new UpgradeEquipRes { result = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The refused reply does not replace the kept reply.
				Assert.Same(done.oRes, view.LevelUpReply);
			}
		}
	}
}
