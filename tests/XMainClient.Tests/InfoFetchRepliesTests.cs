/*
 * Drives client handlers with server pushes and with request-reply calls on a live test server,
 * then checks where each reply's data lands. Push sends one notice and waits until a given
 * condition shows it was handled. GameStart.Call takes a request, the reply to give it and a
 * similar condition. Failure replies are checked for their tip text and for leaving document state
 * untouched. Some tests rely on notices being handled in the order they were pushed, so waiting on
 * a later one proves the earlier one ran.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class InfoFetchRepliesTests
	{
		/// <summary>
		/// Fails right away if the server cannot push the frame, and otherwise fails only if the
		/// handled condition never becomes true.
		/// </summary>
		private static void Push<TData>(GameServer.GameServer server, uint type, TData data, Func<bool> handled)
		{
			Assert.True(server.Push(type, GameStart.Bytes(data)));
			Assert.True(GameStart.FramesUntil(handled));
		}

		[Fact]
		public void DuelRolesAreKeptAndAnEmptyListChangesNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDuelPVPDocument doc = GameStart.Doc<XDuelPVPDocument>(XDuelPVPDocument.uuID);
				DuelEnterRoleInfo data = new DuelEnterRoleInfo();
				data.roles.Add(new UnitAppearance { unitName = "Duelist" });
				// A one-role list is stored as given, so the count check waits for it and the name
				// check confirms its contents.
				Push(server, 46895u, data, () => doc.PkRoleInfo.Count == 1);
				Assert.Equal("Duelist", doc.PkRoleInfo[0].unitName);
				server.Push(46895u, GameStart.Bytes(new DuelEnterRoleInfo()));
				// A later notification marks that the one before it was handled.
				Push(server, 36126u, new FriendDegreeUpNtf { roleid = 9UL }, () => GameStart.Doc<XFriendsDocument>(XFriendsDocument.uuID).DayDegree.ContainsKey(9UL));
				// The empty role list pushed before the friend notice left the stored list
				// unchanged, so the first role is still there.
				Assert.Equal("Duelist", doc.PkRoleInfo[0].unitName);
			}
		}

		[Fact]
		public void FriendDegreePushUpdatesTheFriendsDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFriendsDocument doc = GameStart.Doc<XFriendsDocument>(XFriendsDocument.uuID);
				// The wait is on the all-time map only, and both values are then read by the same
				// role id: 5 for the day and 40 in all.
				Push(server, 36126u, new FriendDegreeUpNtf { roleid = 77UL, daydegree = 5u, alldegree = 40u }, () => doc.AllDegree.ContainsKey(77UL));
				Assert.Equal(5u, doc.DayDegree[77UL]);
				Assert.Equal(40u, doc.AllDegree[77UL]);
			}
		}

		[Fact]
		public void EnchantReplyIsKeptOnSuccessAndAnErrorShowsItsTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XEnchantDocument doc = GameStart.Doc<XEnchantDocument>(XEnchantDocument.uuID);
				// A failed enchant reply shows its error tip and stores nothing, so ActiveAttrRes
				// is still null afterwards.
				GameStart.Call(server, new RpcC2G_EnchantActiveAttribute(), new EnchantActiveAttributeRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(doc.ActiveAttrRes);
				// A reply with no error set counts as success; it is stored, and its default error
				// code reads as ERR_SUCCESS.
				GameStart.Call(server, new RpcC2G_EnchantActiveAttribute(), new EnchantActiveAttributeRes(), () => doc.ActiveAttrRes != null);
				Assert.Equal(ErrorCode.ERR_SUCCESS, doc.ActiveAttrRes.errorcode);
			}
		}

		[Fact]
		public void FashionChangePushReachesTheFashionDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Push(server, 12350u, new FashionChangedData(), () => GameStart.Doc<XFashionDocument>(XFashionDocument.uuID).FashionChanged != null);
			}
		}

		[Fact]
		public void QuickBattleConfirmShowsAndDismissHidesWithTheQuitterInTheTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XTeamBattleQuickConfirmView view = XTeamBattleQuickConfirmView.singleton;
				// The first notice opens the confirm view; the second closes it and names the role
				// that left in the tip text.
				Push(server, 58099u, new FMBArg(), () => view.IsVisible());
				Push(server, 38301u, new FMDArg { quitRoleName = "Kira" }, () => GameStart.TipText != null);
				Assert.False(view.IsVisible());
				Assert.Equal("Kira left; the quick battle is dismissed", GameStart.TipText);
			}
		}

		[Fact]
		public void ChapterChestIsMarkedFetchedOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_FetchChapterChest failed = new RpcC2G_FetchChapterChest();
				failed.oArg.chapterID = 3u;
				failed.oArg.chestID = 1u;
				// The failing reply is queued by hand before the send, so the test can also read
				// the request back and check its chapter id of 3.
				server.QueueReply(21099u, GameStart.Bytes(new FetchChapterChestRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(failed);
				GameServer.ReceivedFrame frame = server.WaitFor(21099u, 5000);
				Assert.Equal(3u, GameStart.Message<FetchChapterChestArg>(frame.Data).chapterID);
				RpcC2G_FetchChapterChest rpc = new RpcC2G_FetchChapterChest();
				rpc.oArg.chapterID = 3u;
				rpc.oArg.chestID = 2u;
				// The successful fetch of chest 2 in chapter 3 marks only that box; chest 1, whose
				// reply failed, stays unfetched.
				GameStart.Call(server, rpc, new FetchChapterChestRes(), () => XSingleton<XStageProgress>.singleton.IsChapterBoxFetched(3u, 2u));
				Assert.False(XSingleton<XStageProgress>.singleton.IsChapterBoxFetched(3u, 1u));
			}
		}

		[Fact]
		public void OpenNoticeIsShownAndItsDataKeptOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnnouncementDocument doc = GameStart.Doc<XAnnouncementDocument>(XAnnouncementDocument.uuID);
				// A failed reply still shows its open notice in the announcement view, but its
				// data list is dropped, so the document's notice list stays empty.
				FetchPlatNoticeRes failed = new FetchPlatNoticeRes { result = ErrorCode.ERR_FAILED, notice = new PlatNotice { isopen = true, content = "Maintenance" } };
				failed.data.Add(new PlatNotice { content = "lost" });
				GameStart.Call(server, new RpcC2M_FetchPlatNotice(), failed, () => XAnnouncementView.singleton.IsVisible());
				Assert.Equal("Maintenance", XAnnouncementView.singleton.uiBehaviour.m_Content.GetText());
				Assert.Empty(doc.NoticeList);
				FetchPlatNoticeRes res = new FetchPlatNoticeRes();
				res.data.Add(new PlatNotice { isopen = true, content = "Event" });
				// On success the data list is kept, and its one entry becomes the document's only
				// notice.
				GameStart.Call(server, new RpcC2M_FetchPlatNotice(), res, () => doc.NoticeList.Count == 1);
				Assert.Equal("Event", doc.NoticeList[0].content);
			}
		}

		[Fact]
		public void FightGroupPushChangesThePlayersGroupAndPetChangeNeedsASyncScene()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// Outside a scene that the server drives, the pet change makes no pet.
				server.Push(70501u, GameStart.Bytes(new FollowerMonsterChangeData { roleid = player.ID, carrymonster_enemyid = 1u, carrymonster_star = 1u }));
				// The fight group change is awaited after the pet change was pushed, so when it is
				// seen the earlier pet notice has been handled too, and the player still has no
				// pet.
				Push(server, 2142u, new FightGroupChangeNtf { uid = player.ID, fightgroup = 4u }, () => player.Attributes.FightGroup == 4u);
				Assert.Null(player.MonsterPet);
			}
		}

		[Fact]
		public void FirstPassSendsItsTrackingEventOnlyInSoutheastAsia()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				List<KeyValuePair<string, string>> events = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.AppsFlyerEvents;
				// The event list is emptied first, so the count starts at 0 and any event after
				// the push comes from this first-pass notice.
				events.Clear();
				XLanguageSettingHelper.Area area = XSingleton<XLanguageSettingHelper>.singleton.CurrentArea;
				try
				{
					// With the area set to Singapore, passing scene 1123 records exactly one event
					// with key "desert4".
					XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = XLanguageSettingHelper.Area.SEA_Singapore;
					Push(server, 18990u, new FirstPassNtfData { sceneID = 1123u }, () => events.Count > 0);
					Assert.Equal("desert4", Assert.Single(events).Key);
					XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = XLanguageSettingHelper.Area.CN;
					// With the area set to CN, passing another scene adds no event, so the list
					// still holds only the one from before.
					server.Push(18990u, GameStart.Bytes(new FirstPassNtfData { sceneID = 1103u }));
					// A later notification marks that the one before it was handled.
					Push(server, 36126u, new FriendDegreeUpNtf { roleid = 8UL }, () => GameStart.Doc<XFriendsDocument>(XFriendsDocument.uuID).DayDegree.ContainsKey(8UL));
					Assert.Single(events);
				}
				finally
				{
					// The area is restored in finally, so a failed assertion does not leave later
					// tests running with a different area.
					XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = area;
				}
			}
		}

		[Fact]
		public void CompeteDragonReplyGoesToInfoOrRewardByItsOp()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCompeteDocument doc = XCompeteDocument.Doc;
				// A request with the default op stores its reply as the dragon info and leaves the
				// fetched reward null.
				GameStart.Call(server, new RpcC2G_GetCompeteDragonInfo(), new GetCompeteDragonInfoRes(), () => doc.CompeteDragonInfo != null);
				Assert.Null(doc.FetchedReward);
				RpcC2G_GetCompeteDragonInfo reward = new RpcC2G_GetCompeteDragonInfo();
				// An op of 1 sends the same kind of reply to FetchedReward instead.
				reward.oArg.opArg = (CompeteDragonOpArg)1;
				GameStart.Call(server, reward, new GetCompeteDragonInfoRes(), () => doc.FetchedReward != null);
				GameStart.HideTip();
				GameStart.Call(server, new RpcC2G_GetCompeteDragonInfo(), new GetCompeteDragonInfoRes { error = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}

		[Fact]
		public void CutPagesGoToArtifactsOrEmblemsByPageType()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The same two-page reply is used twice; the request's page type decides the
				// target: 1 fills the artifact pages and leaves the emblem pages empty, while 2
				// fills the emblem pages.
				GetCutPageInfoRes res = new GetCutPageInfoRes();
				res.infos.Add(new CutPageInfo());
				res.infos.Add(new CutPageInfo());
				RpcC2G_GetCutPageInfo artifact = new RpcC2G_GetCutPageInfo();
				artifact.oArg.pageType = 1u;
				GameStart.Call(server, artifact, res, () => ArtifactDocument.Doc.Pages.Count == 2);
				Assert.Empty(XEmblemDocument.Doc.Pages);
				RpcC2G_GetCutPageInfo emblem = new RpcC2G_GetCutPageInfo();
				emblem.oArg.pageType = 2u;
				GameStart.Call(server, emblem, res, () => XEmblemDocument.Doc.Pages.Count == 2);
			}
		}

		[Fact]
		public void GuildPartyExchangeRequestsAreListedByLaunchingRole()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRequestDocument doc = GameStart.Doc<XRequestDocument>(XRequestDocument.uuID);
				GetGuildCampPartyExchangeInfoRes res = new GetGuildCampPartyExchangeInfoRes();
				res.infos.Add(new GuildCampPartyReqInfo { lauch_role_id = 11UL });
				res.infos.Add(new GuildCampPartyReqInfo { lauch_role_id = 12UL });
				// Each request entry adds its launching role, in reply order, so two entries give
				// a count of 2 and the ids 11 then 12.
				GameStart.Call(server, new RpcC2G_GetGuildCampPartyExchangeInfo(), res, () => doc.MainInterfaceNum == 2);
				Assert.Equal(new List<ulong> { 11UL, 12UL }, doc.RequestRoleIDs);
			}
		}

		[Fact]
		public void GuildPartyRewardAsksTheCountsAgainWhileItsDialogShows()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GuildCollectRewardDlg.singleton.SetVisible(true, true);
				// While the reward dialog is open, the reward reply makes the client ask again for
				// the receive counts. That reply is queued first so the follow-up request gets an
				// answer, and the wait ends when the server sees it.
				server.QueueReply(58154u, GameStart.Bytes(new GetGuildPartyReceiveInfoRes()));
				GameStart.Call(server, new RpcC2G_GetGuildCampPartyReward(), new GetGuildCampPartyRewardRes(), () => server.Received.Exists(f => f.Type == 58154u));
				Assert.NotNull(GuildCollectRewardDlg.singleton.uiBehaviour.m_Count.GetText());
				GuildCollectRewardDlg.singleton.SetVisible(false, true);
			}
		}

		[Fact]
		public void RepliesAreKeptByTheirDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Call(server, new RpcC2M_GetDanceIds(), new GetDanceIdsRes(), () => XDanceDocument.Doc.DanceIDs != null);
				GameStart.Call(server, new RpcC2G_GetLuckyActivityInfo(), new GetLuckyActivityInfoRes(), () => XOperatingActivityDocument.Doc.LuckyTurntableData != null);
				// The dragon info is set so that the reply has a non-null value to store, which
				// the wait condition checks for.
				GameStart.Call(server, new RpcC2G_GetNewDragonTopInfo(), new GetNewDragonTopInfoRes { dragoninfo = new NewDragonTopInfo() }, () => GameStart.Doc<XDragonNestDocument>(XDragonNestDocument.uuID).DragonNestNewInfo != null);
				GameStart.Call(server, new RpcC2G_GetPasswordProtectInfo(), new GetPasswordProtectInfoRes(), () => XOptionsDocument.Doc.TwoLevelPasswordTime != null);
				GameStart.Call(server, new RpcC2G_GetPayListExDiamond(), new GetPayListExDiamondRes(), () => GameStart.Doc<XRechargeDocument>(XRechargeDocument.uuID).PayListExDiamond != null);
				// The gift value 3 is copied into the tutorial manager, which shows the reply was
				// applied and not only received.
				GameStart.Call(server, new RpcC2G_GetTutorialGift(), new GetTutorialGiftRes { tutorialGift = 3u }, () => XSingleton<XTutorialMgr>.singleton.TutorialGift == 3u);
			}
		}

		[Fact]
		public void FailedRepliesShowTheirErrorTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// Each reply type uses its own error field: errorcode, errorCode and ret. The
				// tests set each one by its own name.
				GameStart.Call(server, new RpcC2G_GetLuckyActivityInfo(), new GetLuckyActivityInfoRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Assert.Equal("Operation failed", GameStart.TipText);
				GameStart.HideTip();
				GameStart.Call(server, new RpcC2G_GetPasswordProtectInfo(), new GetPasswordProtectInfoRes { errorCode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Assert.Equal("Operation failed", GameStart.TipText);
				GameStart.HideTip();
				GameStart.Call(server, new RpcC2G_GetNewDragonTopInfo(), new GetNewDragonTopInfoRes { ret = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				// Only the start of this tip is checked, since its text can go on past the fixed
				// part.
				Assert.StartsWith("The request was refused", GameStart.TipText);
			}
		}

		[Fact]
		public void FailedAuctionReplyShowsItsTipAndStillReachesTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				AuctionHouseDocument doc = GameStart.Doc<AuctionHouseDocument>(AuctionHouseDocument.uuID);
				// Unlike the enchant reply, a failed auction reply is still stored, with its error
				// code, and its tip is shown as well.
				GameStart.Call(server, new RpcC2M_GuildAuctReqAll(), new GuildAuctReqRes { errorcode = ErrorCode.ERR_FAILED }, () => doc.LastReqRes != null);
				Assert.Equal(ErrorCode.ERR_FAILED, doc.LastReqRes.errorcode);
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}

		[Fact]
		public void PresentPushShowsTheFriendInTheOpenPresentDialog()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The present dialog is opened first so the push has a visible dialog whose name,
				// open id and name label it can fill.
				PresentDlg.singleton.SetVisible(true, true);
				Push(server, 29707u, new GiftIBBackInfo { openid = "op-1", name = "Mira" }, () => PresentDlg.singleton.PresentName == "Mira");
				Assert.Equal("op-1", PresentDlg.singleton.PresentOpenID);
				Assert.Equal("Mira", PresentDlg.singleton.uiBehaviour.m_Name.GetText());
				PresentDlg.singleton.SetVisible(false, true);
			}
		}

		[Fact]
		public void GuildHallRankReplyFillsTheGrowthDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildGrowthDocument doc = GameStart.Doc<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
				GuildSchoolHallGetRankList_M2C res = new GuildSchoolHallGetRankList_M2C { guildweeklyhallpoint = 31u };
				// The weekly hall point of 31 is copied from the rank reply into the growth
				// document, and the wait ends when it matches.
				GameStart.Call(server, new RpcC2M_GuildSchoolHallGetRankList(), res, () => doc.WeeklyHallPoint == 31u);
			}
		}
	}
}
