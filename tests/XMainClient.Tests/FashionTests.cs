/*
 * Exercises the fashion ranking, fashion storage and weekly fashion show against a local game
 * server. Each test calls Start, which unloads the ranking, area, show and versus dialogs, logs in
 * as role 5 at a given level and waits three frames. Tests then queue replies keyed by the request
 * type numbers declared at the top, drive the dialogs by sending OnClick, and read what the client
 * sent with Sent and Count. Some tests feed a decoded reply straight to
 * XFashionAllRankDocument.OnGetRankData to check how rows are filtered and ranked without the UI.
 * OpenShow is the shared setup for the show tests, answering the show info, history and the
 * player's looks.
 */
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class FashionTests
	{
		/// <summary>
		/// Request type numbers, matched against each recorded frame's Type and used to key the
		/// queued replies.
		/// </summary>
		private const uint QueryRankList = 39913u;
		private const uint GetAppearance = 40593u;
		private const uint RegionGet = 53171u;
		private const uint RegionSet = 53172u;
		private const uint ShowData = 53173u;
		private const uint ShowHistory = 53174u;
		private const uint ShowJoin = 53175u;
		private const uint ShowLike = 53176u;
		private const uint ShowPkChange = 53177u;

		private static XFashionAllRankDocument RankDoc
		{
			get { return XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID); }
		}

		private static XWeekFashionShowDocument ShowDoc
		{
			get { return XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID); }
		}

		private static FashionAllRankView RankView
		{
			get { return DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton; }
		}

		// The client started against the stand-in, as the player with role 5 at the level given;
		// dialogs that an earlier start loaded are unloaded.
		private static GameServer.GameServer Start(uint level)
		{
			// Unloading before the client starts makes a dialog opened by an earlier test build
			// again from the replies queued in this one.
			RankView.UnLoad();
			DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton.UnLoad();
			DlgBase<WeekFashionShowDlg, WeekFashionShowBehaviour>.singleton.UnLoad();
			DlgBase<WeekFashionVs, WeekFashionVsBehaviour>.singleton.UnLoad();
			GameServer.GameServer server = GameStart.StartOnline();
			TALNEVEX.RoleAllInfo role = GameStart.Role(level, 1u);
			// Role 5 matches the player entry that Ranks puts in every ranking reply, so that
			// entry is taken as the player's own row.
			role.Brief.roleid = 5UL;
			GameStart.Login(server, role);
			GameStart.HideTip();
			// The ranking drops requests within 0.2 s of game time of the last one.
			GameStart.Frames(3);
			return server;
		}

		// Waits for the n-th request of the type and returns what it carried.
		private static T Sent<T>(GameServer.GameServer server, uint type, int n = 1)
		{
			// Waits for at least n requests, so later requests of the same type don't make the
			// wait fail; n counts from 1.
			Assert.True(GameStart.FramesUntil(() => server.Received.Count(f => f.Type == type) >= n));
			return GameStart.Message<T>(server.Received.Where(f => f.Type == type).ElementAt(n - 1).Data);
		}

		private static int Count(GameServer.GameServer server, uint type)
		{
			return server.Received.Count(f => f.Type == type);
		}

		/// <summary>
		/// An empty path clicks root itself.
		/// </summary>
		private static void Click(Transform root, string path)
		{
			(path.Length == 0 ? root : root.Find(path)).gameObject.SendMessage("OnClick");
		}

		// The shown copies of a pooled template under parent.
		private static List<Transform> Copies(Transform parent, string tpl)
		{
			List<Transform> copies = new List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				// The template itself is not named with "(Clone)", and hidden clones are skipped.
				if (child.gameObject.name == tpl + "(Clone)" && child.gameObject.activeSelf)
				{
					copies.Add(child);
				}
			}
			return copies;
		}

		/// <summary>
		/// Names of the shown rank rows, in child order.
		/// </summary>
		private static List<string> RowNames()
		{
			return Copies(RankView.uiBehaviour.transform.Find("Bg/Right/Rank/Panel/NormalList"), "Tpl").Select(t => GameStart.Label(t, "main/Name")).ToList();
		}

		private static RankData Row(ulong roleID, string name, uint charm, uint small)
		{
			// likednum is charm / 10 in integer division, so charm 900 gives 90; the week ranking
			// shows this value.
			return new RankData { RoleId = roleID, RoleName = name, charm = charm, likednum = charm / 10u, profession = 1u, regionlargeid = 1u, regionsmallid = small };
		}

		private static byte[] Ranks(RankeType type, uint selfRank, params RankData[] rows)
		{
			// Every reply carries the player's own entry, role 5 with charm 700 in small area 11,
			// whatever the rows; selfRank is the rank given for it.
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankType = (uint)type, RankList = new RankList(), RoleRankData = new RankData { RoleId = 5UL, RoleName = "Me", Rank = selfRank, charm = 700u, regionlargeid = 1u, regionsmallid = 11u } };
			res.RankList.RankData.AddRange(rows);
			return GameStart.Bytes(res);
		}

		[Fact]
		public void OpeningTheRankingRequestsTheListAndTheTabsRequestTheirs()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				server.QueueReply(QueryRankList, Ranks(RankeType.CharmCrossTotalRank, 1u, Row(7UL, "Ann", 900u, 11u), Row(8UL, "Bob", 800u, 12u), Row(5UL, "Me", 700u, 11u)));
				RankView.Show(FashionAllRankMainType.All);
				// Showing All sends a CharmCrossTotalRank request; of the rows in areas 11 and 12,
				// only area 11 rows are kept below, the player being in area 11.
				Assert.Equal((uint)RankeType.CharmCrossTotalRank, Sent<ClientQueryRankListArg>(server, QueryRankList).RankType);
				// The area tab checked at first keeps the rows of the player's own small area.
				Assert.True(GameStart.FramesUntil(() => RowNames().SequenceEqual(new[] { "Ann", "Me" })));
				Assert.Equal("Me", RankView.uiBehaviour.m_MyRankName.GetText());
				Assert.Equal("700", RankView.uiBehaviour.m_MyRankValue.GetText());

				// Three frames pass before the tab click so the second request is not dropped by
				// the ranking.
				GameStart.Frames(3);
				server.QueueReply(QueryRankList, Ranks(RankeType.CharmTotalRank, 2u, Row(8UL, "Bob", 800u, 12u), Row(5UL, "Me", 700u, 11u)));
				Transform tabs = RankView.uiBehaviour.transform.Find("Bg/Left/padTabs/Grid");
				// Tab 1 sends a CharmTotalRank request; its rows are not filtered by area and the
				// area frame is hidden.
				Click(Copies(tabs, "TabTpl")[1], "Bg");
				Assert.Equal((uint)RankeType.CharmTotalRank, Sent<ClientQueryRankListArg>(server, QueryRankList, 2).RankType);
				Assert.True(GameStart.FramesUntil(() => RowNames().SequenceEqual(new[] { "Bob", "Me" })));
				Assert.False(RankView.uiBehaviour.m_AreaFrame.gameObject.activeSelf);
			}
		}

		[Fact]
		public void ChoosingAnEntryRequestsThatPlayersAppearanceAndShowsIt()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				server.QueueReply(QueryRankList, Ranks(RankeType.CharmCrossTotalRank, 2u, Row(7UL, "Ann", 900u, 11u), Row(5UL, "Me", 700u, 11u)));
				RankView.Show(FashionAllRankMainType.All);
				// The first row is chosen as the list is shown.
				Assert.Equal(7UL, Sent<GetUnitAppearanceArg>(server, GetAppearance).roleid);

				UnitAppearance me = new UnitAppearance { unitType = 2u, unitName = "Me", CharmShow = new CharmShowInfo { selfsprite = new SpriteInfo { SpriteID = 3001u }, pet = new PetSingle { petid = 1001u } } };
				me.outlook = new OutLook { display_fashion = new OutLookDisplayFashion() };
				me.outlook.display_fashion.display_fashions.AddRange(new uint[] { 501u, 502u });
				server.QueueReply(GetAppearance, GameStart.Bytes(new GetUnitAppearanceRes { UnitAppearance = me }));
				// Clicking the player's row sends an appearance request for role 5 with type 10.
				Click(Copies(RankView.uiBehaviour.transform.Find("Bg/Right/Rank/Panel/NormalList"), "Tpl")[1], "");
				GetUnitAppearanceArg arg = Sent<GetUnitAppearanceArg>(server, GetAppearance, 2);
				Assert.Equal(5UL, arg.roleid);
				Assert.Equal(10u, arg.type);
				Assert.Equal("Me", RankView.uiBehaviour.m_CharacterInfoName.GetText());
				Assert.True(GameStart.FramesUntil(() => Shown(RankView.uiBehaviour.m_PlayerDummy) != null));
				Assert.Equal("Me", Shown(RankView.uiBehaviour.m_PlayerDummy).Name);
				// The reply's unitType 2 becomes the player model's PresentID; sprite 3001 is
				// expected to show as present 4001 and pet 1001 as 9101.
				Assert.Equal(2u, Shown(RankView.uiBehaviour.m_PlayerDummy).PresentID);
				Assert.Equal(new uint[] { 501u, 502u }, Shown(RankView.uiBehaviour.m_PlayerDummy).DisplayFashions);
				Assert.Equal(4001u, Shown(RankView.uiBehaviour.m_SpriteDummy).PresentID);
				Assert.Equal(9101u, Shown(RankView.uiBehaviour.m_PetDummy).PresentID);
			}
		}

		// The model shown in the widget.
		private static XDummy Shown(IUIDummy snapshot)
		{
			// Returns null until a visible dummy is bound to the widget, which is why callers poll
			// for non-null first.
			return XSingleton<X3DAvatarMgr>.singleton.Dummies.Find(d => d.Snapshot == snapshot && d.Visible);
		}

		// A part's tab counts and lists the stored fashions worn on that part; the hair tabs
		// come from the hair table.
		[Fact]
		public void TheStorageTabsShowTheStoredFashionsAndHairColours()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				XFashionStorageDocument doc = GameStart.Doc<XFashionStorageDocument>(XFashionStorageDocument.uuID);
				UpdateDisplayItems all = new UpdateDisplayItems();
				all.item_id.Add(501u);
				GameStart.Push(server, new PtcG2C_UpdateDisplayItems(), all, () => doc.DisplayFashion.Count == 1);
				FashionStorageDisplay head = new FashionStorageDisplay((FashionStoragePosition)1);
				// Only 501 is stored at this point, and the head tab counts 0 of it.
				Assert.Equal("Head(0)", head.GetName());

				DisplayAddItemArg added = new DisplayAddItemArg();
				added.add_item_id.AddRange(new uint[] { 502u, 503u });
				GameStart.Push(server, new PtcG2C_DisplayAddItem(), added, () => doc.DisplayFashion.Count == 3);
				// The count in the name follows GetItems: {502, 503} gives Head(2), while
				// GetFashionList also holds 501; deleting 502 gives Head(1).
				Assert.Equal("Head(2)", head.GetName());
				Assert.Equal(new List<uint> { 502u, 503u }, head.GetItems());
				Assert.Equal(new uint[] { 501u, 502u, 503u }, head.GetFashionList());

				DisplayAddItemArg removed = new DisplayAddItemArg();
				removed.del_item_id.Add(502u);
				GameStart.Push(server, new PtcG2C_DisplayAddItem(), removed, () => doc.DisplayFashion.Count == 2);
				Assert.Equal("Head(1)", head.GetName());

				// The default colour first, then those to unlock; the name is the hair item's.
				FashionStorageHairColor hair = Assert.Single(doc.GetHairTabs());
				Assert.Equal(new uint[] { 1u, 2u, 3u }, hair.GetFashionList());
				Assert.Equal(new List<uint> { 1u }, hair.GetItems());
				Assert.Equal("Long Braid", hair.GetName());
				Assert.Equal(502, hair.GetID());
			}
		}

		[Fact]
		public void TheListKeepsRowsByTabAndScoresTheWeekByLikes()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				// The reply is decoded back into a message so its rows can be changed before it is
				// fed to the document directly.
				ClientQueryRankListRes res = GameStart.Message<ClientQueryRankListRes>(Ranks(RankeType.CharmWeekRank, 2u, Row(7UL, "Ann", 900u, 11u), Row(8UL, "Bob", 800u, 12u), Row(5UL, "Me", 700u, 11u)));
				// Only the first row is marked as a friend, so the Friend tab keeps it and the
				// player's own row.
				res.RankList.RankData[0].isfriend = true;
				RankDoc._MainIndex = FashionAllRankMainType.WeekFashion;
				RankDoc._SecondIndex = FashionAllRankSecondType.Friend;
				RankDoc.OnGetRankData(new ClientQueryRankListArg(), res);
				// Friends and the player: ranks 1 and 3 of the server's list, shown as 1 and 2.
				Assert.Equal(new[] { "Ann", "Me" }, RankDoc.TargetRankList.Select(r => r.name));
				Assert.Equal(new[] { 1, 3 }, RankDoc.TargetRankList.Select(r => r.rank));
				Assert.Equal(new[] { 1, 2 }, RankDoc.TargetRankList.Select(r => r.showrank));
				Assert.Equal(new uint[] { 90u, 70u }, RankDoc.TargetRankList.Select(r => r.value));
				// The player's own rank is the server's shifted to count from 1.
				Assert.Equal(3, RankDoc.FashionMyRankInfo.rank);

				RankDoc._MainIndex = FashionAllRankMainType.All;
				RankDoc._SecondIndex = FashionAllRankSecondType.All;
				RankDoc._AreaIndex = FashionAllRankAreaType.Small;
				// Under All with the Small area, the rows of the player's small area 11 are kept
				// and valued by charm, 900 for the first, not by likes.
				RankDoc.OnGetRankData(new ClientQueryRankListArg(), res);
				Assert.Equal(new[] { "Ann", "Me" }, RankDoc.TargetRankList.Select(r => r.name));
				Assert.Equal(900u, RankDoc.TargetRankList[0].value);

				// A failed reply shows its error and leaves the list.
				RankDoc.OnGetRankData(new ClientQueryRankListArg(), new ClientQueryRankListRes { ErrorCode = ErrorCode.ERR_FAILED });
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Equal(2, RankDoc.TargetRankList.Count);
			}
		}

		[Fact]
		public void RewardsAndAreaNamesComeFromTheirTables()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				// World rows by rank range, both ends included; the server's ranking has its own rows.
				Assert.Equal(601u, RankDoc.GetRewardByRank(3u, true)[0, 0]);
				Assert.Equal(701u, RankDoc.GetRewardByRank(4u, true)[0, 0]);
				Assert.Equal(801u, RankDoc.GetRewardByRank(4u, false)[0, 0]);
				// Rank 11 falls in no world row, so an empty reward table comes back.
				Assert.Equal(0, RankDoc.GetRewardByRank(11u, true).Count);
				Assert.Equal("FashionArea_West", RankDoc.GetAreaName(2));
				// Area 99 has no name entry, so the empty-area key is returned.
				Assert.Equal("FashionAllAreaEmpty", RankDoc.GetAreaName(99));

				// The week's rows take the treasure ranking's rewards of type 10.
				ClientQueryRankListRes week = GameStart.Message<ClientQueryRankListRes>(Ranks(RankeType.CharmWeekRank, 0u, Row(7UL, "Ann", 900u, 0u)));
				week.RoleRankData = null;
				server.QueueReply(QueryRankList, GameStart.Bytes(week));
				RankView.Show(FashionAllRankMainType.WeekFashion);
				Assert.True(GameStart.FramesUntil(() => RowNames().Count == 1));
				Transform row = Copies(RankView.uiBehaviour.transform.Find("Bg/Right/Rank/Panel/NormalList"), "Tpl")[0];
				Assert.Equal("602", (row.Find("main/gift/Item/Icon").GetComponent("XUISprite") as IXUISprite).ID.ToString());
				// Week rows label their value as likes.
				Assert.Equal("Likes", GameStart.Label(row, "main/meili"));
				// No entry of the player's own: not ranked.
				Assert.True(RankView.uiBehaviour.m_MyRankOutOfRange.gameObject.activeSelf);
			}
		}

		[Fact]
		public void TheAreaChoiceIsSentFreeOrAfterTheCostIsConfirmed()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				FashionAllSelectAreaDlg dlg = DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton;
				// The free reply opens only the area dialog; choosing the second area and
				// confirming sends large id 2 with small id 0, closes the dialog and opens the
				// ranking.
				server.QueueReply(RegionGet, GameStart.Bytes(new RegionGetRes { isfreechange = true }));
				dlg.SetVisible(true, true);
				Sent<EmptyData>(server, RegionGet);
				Assert.True(GameStart.FramesUntil(() => RankDoc.IsFree));
				// Free with the ranking closed: only the choice stays open.
				Assert.True(dlg.IsVisible());
				Assert.False(RankView.IsVisible());
				Transform grid = dlg.uiBehaviour.transform.Find("Bg/ProfFrame1/Panel/Grid");
				Assert.Equal(new[] { "East", "West" }, Copies(grid, "ProfTpl").Select(t => GameStart.Label(t, "T")));
				Click(Copies(grid, "ProfTpl")[1], "");
				Assert.Equal("West", dlg.uiBehaviour.m_BigLabel.GetText());
				server.QueueReply(RegionSet, GameStart.Bytes(new RegionRes { error = ErrorCode.ERR_SUCCESS }));
				dlg.uiBehaviour.m_BtnOk.gameObject.SendMessage("OnClick");
				RegionArg arg = Sent<RegionArg>(server, RegionSet);
				Assert.Equal(2u, arg.regionlargeid);
				Assert.Equal(0u, arg.regionsmallid);
				Assert.False(dlg.IsVisible());
				Assert.True(GameStart.FramesUntil(() => RankView.IsVisible()));

				// Not free: the cost is asked first, and no area chosen sends the configured one.
				RankView.SetVisible(false, true);
				server.QueueReply(RegionGet, GameStart.Bytes(new RegionGetRes { isfreechange = false }));
				dlg.SetVisible(true, true);
				Sent<EmptyData>(server, RegionGet, 2);
				// Waits until either the ranking opened or IsFree turned false, then checks that
				// the ranking stayed closed.
				Assert.True(GameStart.FramesUntil(() => RankView.IsVisible() || !RankDoc.IsFree));
				Assert.False(RankView.IsVisible());
				dlg.uiBehaviour.m_BtnOk.gameObject.SendMessage("OnClick");
				ModalDlg modal = DlgBase<ModalDlg, ModalDlgBehaviour>.singleton;
				Assert.Equal("Changing the area costs [icon=1]100. Change it?", modal.uiBehaviour.m_Text.GetText());
				// OK shows the cost modal instead of sending, so RegionSet was sent once, by the
				// free pass; the modal is closed without confirming.
				Assert.Equal(1, Count(server, RegionSet));
				modal.SetVisible(false, true);
			}
		}

		private static WeekFashionShowDlg ShowDlg
		{
			get { return DlgBase<WeekFashionShowDlg, WeekFashionShowBehaviour>.singleton; }
		}

		private static WeekFashionVs VsDlg
		{
			get { return DlgBase<WeekFashionVs, WeekFashionVsBehaviour>.singleton; }
		}

		private static byte[] Looks(uint unitType, string name)
		{
			// Each appearance has one sprite 3001; the unit type and name are what the checks read
			// from the shown model.
			UnitAppearance unit = new UnitAppearance { unitType = unitType, unitName = name };
			unit.sprites.Add(new SpriteInfo { SpriteID = 3001u });
			return GameStart.Bytes(new GetUnitAppearanceRes { UnitAppearance = unit });
		}

		// The show opened, with its info, history and the player's looks answered.
		private static void OpenShow(GameServer.GameServer server, uint likes)
		{
			// The like count sets the ticket label, rank 2 the rank sprite and 3 stars the star
			// pool.
			server.QueueReply(ShowData, GameStart.Bytes(new CharmShowData { rank = 2u, likenum = likes, isjoin = false, star = 3u }));
			CharmShowHistoryRes history = new CharmShowHistoryRes();
			// The history is given with the earlier time first; the show is expected to list the
			// later one first.
			history.data.Add(new CharmShowHistory { roleid = 8UL, name = "Bob", time = 1700000000u });
			history.data.Add(new CharmShowHistory { roleid = 7UL, name = "Ann", time = 1710000000u });
			server.QueueReply(ShowHistory, GameStart.Bytes(history));
			server.QueueReply(GetAppearance, Looks(1u, "Me"));
			ShowDlg.SetVisible(true, true);
			// Waits for all three replies, since the show's data, the player's looks and the
			// history list arrive separately.
			Assert.True(GameStart.FramesUntil(() => ShowDoc.ServerData != null && ShowDoc.ServerData.unit != null && ShowDoc.ServerData.list != null));
		}

		[Fact]
		public void OpeningTheShowRequestsTheInfoAndShowsIt()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				OpenShow(server, 35u);
				Sent<EmptyData>(server, ShowData);
				Sent<EmptyData>(server, ShowHistory);
				GetUnitAppearanceArg looks = Sent<GetUnitAppearanceArg>(server, GetAppearance);
				Assert.Equal(5UL, looks.roleid);
				// The player's own looks are requested for role 5 with type 7.
				Assert.Equal(7u, looks.type);
				WeekFashionShowBehaviour b = ShowDlg.uiBehaviour;
				Assert.Equal("N2", b.rankspr.spriteName);
				Assert.False(b.ranklabel.gameObject.activeSelf);
				// The next reward is the first whose threshold is above the votes.
				Assert.Equal("35/60", b.ticketnum.GetText());
				Assert.Equal(3, b.starpool.ActiveCount);
				Assert.True(b.Competitionbtn.gameObject.activeSelf);
				Assert.Equal("Me", Shown(b.playerdummy).Name);
				Assert.Equal(4001u, Shown(b.spritedummy).PresentID);
				Assert.Equal(new[] { "Ann", "Bob" }, ShowDoc.ServerData.list.Select(h => h.rolename));
			}
		}

		[Fact]
		public void TheShowsButtonsEnterShowHistoryAndOpenTheRankingAndShop()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				OpenShow(server, 35u);
				WeekFashionShowBehaviour b = ShowDlg.uiBehaviour;
				// Joining asks for confirmation first; after OK the request is sent and the
				// error-free reply hides the join button.
				server.QueueReply(ShowJoin, GameStart.Bytes(new ErrorInfo { errorno = 0u }));
				b.Competitionbtn.gameObject.SendMessage("OnClick");
				ModalDlg modal = DlgBase<ModalDlg, ModalDlgBehaviour>.singleton;
				Assert.Equal("Enter this week's fashion show?", modal.uiBehaviour.m_Text.GetText());
				modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
				Sent<EmptyData>(server, ShowJoin);
				Assert.True(GameStart.FramesUntil(() => !b.Competitionbtn.gameObject.activeSelf));

				b.historybtn.gameObject.SendMessage("OnClick");
				XCommonHelpTipView help = DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton;
				Assert.Equal("Past winners", help.uiBehaviour.m_Title.GetText());
				// The winner's name is a link whose id is the role id, which is why clicking it
				// asks for role 7's looks with type 4.
				Assert.StartsWith("[url=7]Ann[/url] won the show on 2024-03-", help.uiBehaviour.m_Content.GetText());
				// A winner's name asks for that player's looks.
				help.uiBehaviour.m_Content.gameObject.SendMessage("OnClick");
				GetUnitAppearanceArg looks = Sent<GetUnitAppearanceArg>(server, GetAppearance, 2);
				Assert.Equal(7UL, looks.roleid);
				Assert.Equal(4u, looks.type);

				// The rank button opens the ranking on the WeekFashion tab; the shop button opens
				// the mall on the charm PK shop.
				b.rankbtn.gameObject.SendMessage("OnClick");
				Assert.True(RankView.IsVisible());
				Assert.Equal(FashionAllRankMainType.WeekFashion, RankDoc._MainIndex);

				b.shopbtn.gameObject.SendMessage("OnClick");
				Assert.True(DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.IsVisible());
				Assert.Equal(XSysDefine.XSys_Mall_CharmPK, DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShopSystem);
			}
		}

		[Fact]
		public void TheVersusShowsTheTwoEntriesAndAVoteShowsTheNextPair()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				OpenShow(server, 35u);
				server.QueueReply(ShowLike, GameStart.Bytes(new CharmShowPkRes { roleidl = 7UL, roleidr = 8UL, likenum = 12u }));
				server.QueueReply(GetAppearance, Looks(11u, "Ann"));
				server.QueueReply(GetAppearance, Looks(2u, "Bob"));
				// Review sends a like with role 0 to fetch a pair; the left and right looks are
				// then requested with types 8 and 9, in that order, so the two queued appearance
				// replies land on the left and right entries.
				ShowDlg.uiBehaviour.Reviewbtn.gameObject.SendMessage("OnClick");
				Assert.Equal(0UL, Sent<CharmShowLikeArg>(server, ShowLike).roleid);
				Assert.Equal(8u, Sent<GetUnitAppearanceArg>(server, GetAppearance, 2).type);
				Assert.Equal(9u, Sent<GetUnitAppearanceArg>(server, GetAppearance, 3).type);
				Assert.True(GameStart.FramesUntil(() => VsDlg.IsVisible()));
				WeekFashionVsBehaviour b = VsDlg.uiBehaviour;
				Assert.Equal("Ann", b.left.rolename.GetText());
				Assert.Equal("teamhead_01", b.left.spr.spriteName);
				Assert.Equal("Bob", b.right.rolename.GetText());
				Assert.Equal("teamhead_02", b.right.spr.spriteName);
				Assert.Equal("Bob", Shown(b.right.snap).Name);
				Assert.Equal("0/10", b.rewardlabel.GetText());

				// Item 1101 is added first, since a vote needs it; the last test shows the tip
				// when it is missing.
				GameStart.AddItems(server, GameStart.Item(1UL, 1101, 1));
				server.QueueReply(ShowLike, GameStart.Bytes(new CharmShowPkRes { roleidl = 9UL, roleidr = 10UL }));
				server.QueueReply(GetAppearance, Looks(1u, "Cid"));
				server.QueueReply(GetAppearance, Looks(2u, "Dee"));
				b.right.good.gameObject.SendMessage("OnClick");
				// Voting on the right entry sends that entry's role 8 and name.
				CharmShowLikeArg vote = Sent<CharmShowLikeArg>(server, ShowLike, 2);
				Assert.Equal(8UL, vote.roleid);
				Assert.Equal("Bob", vote.name);
				// The like plays on the side voted for, then the next pair is shown.
				Assert.True(GameStart.FramesUntil(() => b.right.rolename.GetText() == "Dee"));
				Assert.Equal("Cid", b.left.rolename.GetText());
				Assert.False(b.dzfx.gameObject.activeSelf);

				// Closing the versus has the show below it ask for its info again and show it.
				server.QueueReply(ShowData, GameStart.Bytes(new CharmShowData { rank = 2u, likenum = 50u, star = 3u }));
				server.QueueReply(GetAppearance, Looks(1u, "Me"));
				b.close.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ShowDlg.uiBehaviour.ticketnum.GetText() == "50/60"));
			}
		}

		[Fact]
		public void VotesNeedTheItemAndChangesWaitASecondAndErrorsShowTheirTip()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				// 70 likes is past the last threshold of 60, so the label reads "70/60".
				OpenShow(server, 70u);
				// Past the last threshold the last reward stays.
				Assert.Equal("70/60", ShowDlg.uiBehaviour.ticketnum.GetText());
				// With a right id of 0 only one appearance reply is queued, for the left entry.
				server.QueueReply(ShowPkChange, GameStart.Bytes(new CharmShowPkRes { roleidl = 7UL, roleidr = 0UL }));
				server.QueueReply(GetAppearance, Looks(11u, "Ann"));
				ShowDoc.OnChangeClick();
				Sent<EmptyData>(server, ShowPkChange);
				// With no right entry no right reply comes; the dialog opens on the left one.
				Assert.True(GameStart.FramesUntil(() => ShowDoc.VsServerData != null && ShowDoc.VsServerData.left.unit != null));
				VsDlg.SetVisible(true, true);
				Assert.Equal("", VsDlg.uiBehaviour.right.rolename.GetText());

				// No vote item was added in this test, so the like button shows the tip and sends
				// nothing.
				VsDlg.uiBehaviour.left.good.gameObject.SendMessage("OnClick");
				Assert.Equal("Not enough items", GameStart.TipText);
				Assert.Equal(0, Count(server, ShowLike));

				server.QueueReply(ShowPkChange, GameStart.Bytes(new CharmShowPkRes { error = ErrorCode.ERR_FAILED }));
				// Two clicks in a row: the second falls within the one-second wait and only shows
				// its tip, so one more change request is sent, two in all.
				VsDlg.uiBehaviour.changebtn.gameObject.SendMessage("OnClick");
				VsDlg.uiBehaviour.changebtn.gameObject.SendMessage("OnClick");
				Assert.Equal("Too quick, try again in a moment", GameStart.TipText);
				Sent<EmptyData>(server, ShowPkChange, 2);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				Assert.Equal(2, Count(server, ShowPkChange));
				// Closed and opened again within the second, the versus takes the next change.
				VsDlg.SetVisible(false, true);
				VsDlg.SetVisible(true, true);
				server.QueueReply(ShowPkChange, GameStart.Bytes(new CharmShowPkRes { error = ErrorCode.ERR_FAILED }));
				VsDlg.uiBehaviour.changebtn.gameObject.SendMessage("OnClick");
				Sent<EmptyData>(server, ShowPkChange, 3);

				// Joining with an ERR_INVALID_REQUEST reply shows a tip and leaves
				// ServerData.state false.
				server.QueueReply(ShowJoin, GameStart.Bytes(new ErrorInfo { errorno = (uint)ErrorCode.ERR_INVALID_REQUEST }));
				GameStart.HideTip();
				ShowDoc.CompetitionClick();
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.False(ShowDoc.ServerData.state);
			}
		}
	}
}
