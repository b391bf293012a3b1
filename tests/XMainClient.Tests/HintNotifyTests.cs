/*
 * Pushes hint notices from the game server and from the master server, and checks how each named
 * system changes client state. The tests also cover the clear-private-chat reply, master error
 * notices and praise prompts. Each test sets the flags it checks to the opposite of the expected
 * value before pushing, so a pass can only come from the handler. Tests that open a view close it
 * again at the end, so later tests on the same singletons start hidden.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class HintNotifyTests
	{
		/// <summary>
		/// Builds a hint notice whose system ids are the given systems cast to uint, in argument
		/// order; with no systems the id list stays empty, and isremove true asks the handler to
		/// clear instead of set.
		/// </summary>
		private static HintNotify Hint(bool isremove, params XSysDefine[] systems)
		{
			HintNotify data = new HintNotify();
			data.isremove = isremove;
			foreach (XSysDefine sys in systems)
			{
				data.systemid.Add((uint)sys);
			}
			return data;
		}

		[Fact]
		public void GameHintSetsTheDocumentFlagsShopRedPointsAndAsksTheEggCooldown()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQualifyingDocument qualifying = GameStart.Doc<XQualifyingDocument>(XQualifyingDocument.uuID);
				XFlowerRankDocument flower = GameStart.Doc<XFlowerRankDocument>(XFlowerRankDocument.uuID);
				XGameMallDocument mall = GameStart.Doc<XGameMallDocument>(XGameMallDocument.uuID);
				// Both flags start false, so a true value after the push can only come from this
				// notice.
				qualifying.RedPoint = false;
				flower.CanGetActivityAward = false;
				// The egg purchase requests are counted before the push, so the later count shows
				// that the hint made a new request rather than matching one already sent.
				uint eggType = new RpcC2G_BuySpriteEgg().GetRpcType();
				int eggs = GameStart.Count(server, eggType);
				server.Push(new PtcG2C_HintNotify().GetProtoType(), GameStart.Bytes(Hint(false, XSysDefine.XSys_Qualifying, XSysDefine.XSys_Flower_Rank_Activity, XSysDefine.XSys_Mall_Tear, XSysDefine.XSys_SpriteSystem_Shop)));
				// Only the flower flag is awaited; the qualifying and shop checks that follow rely
				// on all four systems of this one notice being handled in the same pass.
				Assert.True(GameStart.FramesUntil(() => flower.CanGetActivityAward));
				Assert.True(qualifying.RedPoint);
				Assert.Contains(XSysDefine.XSys_Mall_Tear, mall.ShopRedPoints);
				Assert.Contains(XSysDefine.XSys_SpriteSystem_Shop, mall.ShopRedPoints);
				// WaitFor must see an egg request within its 5000 limit, and the count check then
				// proves that request is newer than the baseline taken before the push.
				Assert.NotNull(server.WaitFor(eggType, 5000));
				Assert.True(GameStart.Count(server, eggType) > eggs);
				// The default case keeps the state for the manager's red point.
				server.Push(new PtcG2C_HintNotify().GetProtoType(), GameStart.Bytes(Hint(false, XSysDefine.XSys_GuildFish)));
				Assert.True(GameStart.FramesUntil(() => XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_GuildFish)));
			}
		}

		[Fact]
		public void GameHintRemovalClearsNegatedFlagsButQualifyingStaysSet()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQualifyingDocument qualifying = GameStart.Doc<XQualifyingDocument>(XQualifyingDocument.uuID);
				XFlowerRankDocument flower = GameStart.Doc<XFlowerRankDocument>(XFlowerRankDocument.uuID);
				XGameMallDocument mall = GameStart.Doc<XGameMallDocument>(XGameMallDocument.uuID);
				qualifying.RedPoint = false;
				// The flower flag starts true and the charm shop red point is added first, so the
				// removal notice has something to clear for each of them.
				flower.CanGetActivityAward = true;
				mall.ShopRedPoints.Add(XSysDefine.XSys_Mall_CharmPK);
				server.Push(new PtcG2C_HintNotify().GetProtoType(), GameStart.Bytes(Hint(true, XSysDefine.XSys_Qualifying, XSysDefine.XSys_Flower_Rank_Activity, XSysDefine.XSys_Mall_CharmPK)));
				Assert.True(GameStart.FramesUntil(() => !flower.CanGetActivityAward));
				// Qualifying was reset to false and the notice is a removal, yet the flag is
				// expected true: this system is set whether isremove is true or false.
				Assert.True(qualifying.RedPoint);
				Assert.DoesNotContain(XSysDefine.XSys_Mall_CharmPK, mall.ShopRedPoints);
			}
		}

		[Fact]
		public void MailHintShowsAndHidesTheChatViewMailRedPoint()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XChatView chat = DlgBase<XChatView, XChatBehaviour>.singleton;
				// The chat view is made visible so its mail red point widget exists and is
				// updated; the red point is hidden first, so it only shows again because of the
				// push.
				chat.SetVisible(true, true);
				chat.uiBehaviour.m_MailRedPoint.SetVisible(false);
				server.Push(new PtcG2C_HintNotify().GetProtoType(), GameStart.Bytes(Hint(false, XSysDefine.XSys_Mail)));
				Assert.True(GameStart.FramesUntil(() => XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Mail)));
				Assert.True(chat.uiBehaviour.m_MailRedPoint.IsVisible());
				server.Push(new PtcG2C_HintNotify().GetProtoType(), GameStart.Bytes(Hint(true, XSysDefine.XSys_Mail)));
				Assert.True(GameStart.FramesUntil(() => !XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Mail)));
				Assert.False(chat.uiBehaviour.m_MailRedPoint.IsVisible());
				// Hiding the chat view again keeps it from staying open for later tests that use
				// the same singleton.
				chat.SetVisible(false, true);
			}
		}

		[Fact]
		public void MasterHintSetsWeekNestHomeAndMentorshipFlags()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XWeekNestDocument.Doc.HadRedDot = false;
				HomeMainDocument.Doc.HomeMainRedDot = false;
				XMentorshipDocument.Doc.HasRedPointOnTasks = false;
				// The first notice does not list mentorship, so that flag stays false until the
				// removal notice below.
				server.Push(new PtcM2C_HintNotifyMS().GetProtoType(), GameStart.Bytes(Hint(false, XSysDefine.XSys_WeekNest, XSysDefine.XSys_Home)));
				Assert.True(GameStart.FramesUntil(() => XWeekNestDocument.Doc.HadRedDot));
				Assert.True(HomeMainDocument.Doc.HomeMainRedDot);
				server.Push(new PtcM2C_HintNotifyMS().GetProtoType(), GameStart.Bytes(Hint(true, XSysDefine.XSys_WeekNest, XSysDefine.XSys_Home, XSysDefine.XSys_Mentorship)));
				Assert.True(GameStart.FramesUntil(() => !XWeekNestDocument.Doc.HadRedDot));
				Assert.False(HomeMainDocument.Doc.HomeMainRedDot);
				// Week nest and home are cleared by the removal, but mentorship ends up true,
				// which shows that a removal notice still sets that flag.
				Assert.True(XMentorshipDocument.Doc.HasRedPointOnTasks);
			}
		}

		[Fact]
		public void ClearPrivateChatDropsTheFriendsLinesAndRefreshesTheChatView()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XChatView chat = DlgBase<XChatView, XChatBehaviour>.singleton;
				XChatDocument doc = chat.ChatDoc;
				doc.ChannelMsgs.Clear();
				// Two channel-1 lines from roles 7 and 8 give the friend list a count of "2"
				// before the clear.
				doc.OnReceiveChatInfo(new ChatInfo { channel = 1u, roleid = 7UL });
				doc.OnReceiveChatInfo(new ChatInfo { channel = 1u, roleid = 8UL });
				chat.SetVisible(true, true);
				// Selecting role 7 and refreshing the friends tab opens its private chat panel,
				// which the clear reply must then close.
				chat.ChatFriendId = 7UL;
				chat.RefreshFriendUI(XChatView.ChatFriendState.FRIENDS);
				Assert.Equal("2", chat.uiBehaviour.m_FriendNum.GetText());
				Assert.True(chat.uiBehaviour.m_FriendChat.activeSelf);
				// The tab red point is hidden and a modal dialog is shown first, so the checks
				// after the reply show that the handler turned the red point on and closed the
				// dialog.
				chat.uiBehaviour.m_FriendTabRed.SetVisible(false);
				DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(true, true);
				RpcC2M_ClearPrivateChatList rpc = new RpcC2M_ClearPrivateChatList();
				rpc.oArg.roleid = 7UL;
				// The reply is queued before the request is sent, so the server already holds an
				// answer when the request arrives.
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ClearPrivateChatListRes()));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(rpc.GetRpcType(), 5000);
				// The sent request carries role 7, which the handler uses to pick the lines to
				// drop.
				Assert.Equal(7UL, GameStart.Message<ClearPrivateChatListArg>(frame.Data).roleid);
				// Clearing role 7 resets the selected friend to 0 and removes only that role's
				// lines, so the count falls from "2" to "1".
				Assert.True(GameStart.FramesUntil(() => chat.ChatFriendId == 0UL));
				Assert.DoesNotContain(doc.ChannelMsgs[1u], info => info.roleid == 7UL);
				Assert.Equal("1", chat.uiBehaviour.m_FriendNum.GetText());
				Assert.False(chat.uiBehaviour.m_FriendChat.activeSelf);
				Assert.True(chat.uiBehaviour.m_FriendTabRed.IsVisible());
				Assert.False(DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.IsVisible());
				chat.SetVisible(false, true);
			}
		}

		[Fact]
		public void MasterErrorShowsItsTextAuctionOverAsksAgainAndVersionFailIsSilent()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint type = new PtcM2C_MSErrorNotify().GetProtoType();
				GameStart.HideTip();
				// The version-failure notice asks for a tip, but after five frames none may
				// appear. If it did, TipText would already be set and would fail the equality
				// check on the next notice's text.
				server.Push(type, GameStart.Bytes(new ErrorInfo { errorno = (uint)ErrorCode.ERR_VERSION_FAILED, istip = true }));
				GameStart.Frames(5);
				// This notice has istip false and its text is still shown, so istip does not
				// decide whether a tip appears here.
				server.Push(type, GameStart.Bytes(new ErrorInfo { errorno = (uint)ErrorCode.ERR_ITEM_NOT_ENOUGH, istip = false }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Not enough items", GameStart.TipText);
				GameStart.HideTip();
				uint auctType = new RpcC2M_GuildAuctReqAll().GetRpcType();
				// An auction-over error shows its text and also makes the client send a request
				// for all guild auctions, which WaitFor must see.
				server.Push(type, GameStart.Bytes(new ErrorInfo { errorno = (uint)ErrorCode.ERR_AUCT_AUCTOVER, istip = false }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("This auction is over", GameStart.TipText);
				Assert.NotNull(server.WaitFor(auctType, 5000));
				GameStart.HideTip();
				// Here istip is left at its default, and the notice still produces its tip.
				server.Push(type, GameStart.Bytes(new ErrorInfo { errorno = (uint)ErrorCode.ERR_TEAM_LEADER_NOTHELPER }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The team leader cannot be a helper", GameStart.TipText);
				GameStart.HideTip();
			}
		}

		[Fact]
		public void PraisePromptShowsTheShareInTheHallAndKeepsItForLaterInBattle()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint type = new PtcG2C_PushPraiseNtf().GetProtoType();
				DungeonShareView share = DlgBase<DungeonShareView, DungeonShareBehavior>.singleton;
				XScreenShotShareDocument doc = GameStart.Doc<XScreenShotShareDocument>(XScreenShotShareDocument.uuID);
				// The share view starts hidden and ShareIndex starts at 0, the value that lets a
				// new praise be recorded.
				share.SetVisible(false, true);
				XScreenShotShareDocument.ShareIndex = 0;
				// In the rift scene a praise only records its share index; the share view must
				// stay hidden after a few frames.
				GameStart.EnterScene(server, 4u, SceneType.SCENE_RIFT);
				server.Push(type, GameStart.Bytes(new PushPraise { type = CommentType.COMMENT_DRAGON }));
				Assert.True(GameStart.FramesUntil(() => XScreenShotShareDocument.ShareIndex == CommentType.COMMENT_DRAGON));
				GameStart.Frames(3);
				Assert.False(share.IsVisible());
				// A pending dragon share is not replaced.
				server.Push(type, GameStart.Bytes(new PushPraise { type = CommentType.COMMENT_SPRITE, spriteid = 3u }));
				GameStart.Frames(10);
				Assert.Equal(CommentType.COMMENT_DRAGON, XScreenShotShareDocument.ShareIndex);
				// Resetting the index before returning to the hall gives the next praise a free
				// slot.
				XScreenShotShareDocument.ShareIndex = 0;
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				// A pandora praise in the hall records the sprite id and the pandora background
				// type, but it does not open the share view.
				server.Push(type, GameStart.Bytes(new PushPraise { type = CommentType.COMMENT_PANDORA, spriteid = 9u }));
				Assert.True(GameStart.FramesUntil(() => doc.SpriteID == 9u));
				Assert.Equal(ShareBgType.BG_PANDORA, doc.CurShareBgType);
				Assert.False(share.IsVisible());
				XScreenShotShareDocument.ShareIndex = 0;
				// A nest praise in the hall, with the index free, opens the share view; the test
				// closes it and resets the index so the next test starts clean.
				server.Push(type, GameStart.Bytes(new PushPraise { type = CommentType.COMMENT_NEST }));
				Assert.True(GameStart.FramesUntil(() => share.IsVisible()));
				share.SetVisible(false, true);
				XScreenShotShareDocument.ShareIndex = 0;
			}
		}
	}
}
