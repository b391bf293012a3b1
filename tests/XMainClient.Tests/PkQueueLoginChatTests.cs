/*
 * Exercises hero battle, VIP gift, qualifying, login queue, chat, competition, first pass,
 * unregistration, guild, password, arena and movement handlers against the test server, addressing
 * frames by raw type numbers. Replies are queued before the matching request is sent, and server
 * notices are pushed unasked. Each test then advances frames until the target document, dialog or
 * player reflects the message. Several cases show that a handler takes its data from the request
 * it answered rather than from the reply, and that the other player info window ignores a brief
 * while hidden.
 */
using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class PkQueueLoginChatTests
	{
		[Fact]
		public void BoughtHeroReachesTheServerAndTheHeroBattleDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The reply carries no hero id; the handler records the heroid from the request it
				// answers.
				server.QueueReply(7735u, GameStart.Bytes(new BuyHeroInHeroBattleRes { errorcode = ErrorCode.ERR_SUCCESS }));
				RpcC2G_BuyHeroInHeroBattle rpc = new RpcC2G_BuyHeroInHeroBattle();
				rpc.oArg.heroid = 17u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(7735u, 5000);
				Assert.Equal(17u, GameStart.Message<BuyHeroInHeroBattleArg>(frame.Data).heroid);
				XHeroBattleSkillDocument doc = GameStart.Doc<XHeroBattleSkillDocument>(XHeroBattleSkillDocument.uuID);
				// FramesUntil waits for the reply handler to add the hero to BoughtHeroes.
				Assert.True(GameStart.FramesUntil(() => doc.BoughtHeroes.Contains(17u)));
			}
		}

		[Fact]
		public void VipGiftIsKeptOnSuccessAndAFailureShowsItsErrorText()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRechargeDocument doc = GameStart.Doc<XRechargeDocument>(XRechargeDocument.uuID);
				GameStart.HideTip();
				// This reply names its code errcode. A failure shows the generic tip and records
				// no gift for VIP level 4.
				server.QueueReply(52536u, GameStart.Bytes(new BuyVipLevelGiftRes { errcode = ErrorCode.ERR_FAILED }));
				RpcC2G_BuyVipLevelGift failed = new RpcC2G_BuyVipLevelGift();
				failed.oArg.vipLevel = 4u;
				XSingleton<XClientNetwork>.singleton.Send(failed);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.DoesNotContain(4u, doc.BoughtVIPGifts);

				server.QueueReply(52536u, GameStart.Bytes(new BuyVipLevelGiftRes { errcode = ErrorCode.ERR_SUCCESS }));
				RpcC2G_BuyVipLevelGift bought = new RpcC2G_BuyVipLevelGift();
				bought.oArg.vipLevel = 5u;
				XSingleton<XClientNetwork>.singleton.Send(bought);
				// On success, the bought level comes from the request's vipLevel, here 5.
				Assert.True(GameStart.FramesUntil(() => doc.BoughtVIPGifts.Contains(5u)));
			}
		}

		[Fact]
		public void PkQueueStartsTheMatchTimerAndATimeoutClearsItWithATip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQualifyingDocument doc = GameStart.Doc<XQualifyingDocument>(XQualifyingDocument.uuID);
				// Joining the queue succeeds, and the reply's time, 1234, becomes the match time.
				server.QueueReply(41221u, GameStart.Bytes(new PkReqRes { errorcode = ErrorCode.ERR_SUCCESS, time = 1234u }));
				RpcC2M_PkReqC2M rpc = new RpcC2M_PkReqC2M();
				rpc.oArg.type = PkReqType.PKREQ_ADDPK;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => doc.IsMatching));
				Assert.Equal(1234u, doc.MatchTime);

				GameStart.HideTip();
				// A pushed timeout notice, answering no request, stops matching, zeroes MatchTime
				// and shows the MATCH_TIME_OUT string.
				server.Push(4963u, GameStart.Bytes(new PkTimeoutNtf()));
				Assert.True(GameStart.FramesUntil(() => !doc.IsMatching));
				Assert.Equal(0u, doc.MatchTime);
				Assert.Equal(XStringDefineProxy.GetString("MATCH_TIME_OUT"), GameStart.TipText);
			}
		}

		[Fact]
		public void PkPointRewardIndexComesFromTheRequestAndAnInvalidRequestNamesItsHandler()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQualifyingDocument doc = GameStart.Doc<XQualifyingDocument>(XQualifyingDocument.uuID);
				server.QueueReply(41221u, GameStart.Bytes(new PkReqRes { errorcode = ErrorCode.ERR_SUCCESS }));
				RpcC2M_PkReqC2M fetch = new RpcC2M_PkReqC2M();
				fetch.oArg.type = PkReqType.PKREQ_FETCHPOINTREWARD;
				fetch.oArg.index = 3u;
				XSingleton<XClientNetwork>.singleton.Send(fetch);
				// The reply has no index; the fetched point reward index 3 comes from the request.
				Assert.True(GameStart.FramesUntil(() => doc.FetchedPointRewards.Contains(3u)));

				GameStart.HideTip();
				server.QueueReply(41221u, GameStart.Bytes(new PkReqRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_PkReqC2M());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// The invalid request tip is the ERR_INVALID_REQUEST string formatted with the
				// handler type's full name.
				Assert.Equal(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2M_PkReqC2M).FullName), GameStart.TipText);
			}
		}

		[Fact]
		public void LoginQueueNoticeKeepsTheWaitAndSuccessEntersCharacterSelection()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XLoginDocument login = XSingleton<XLoginDocument>.singleton;
				// A queuing code keeps the role count and time left and marks the client as in the
				// server queue.
				server.Push(25553u, GameStart.Bytes(new CheckQueuingNtf { errorcode = ErrorCode.ERR_ACCOUNT_QUEUING, rolecount = 42u, timeleft = 90u }));
				Assert.True(GameStart.FramesUntil(() => login.QueueRoleCount == 42u));
				Assert.Equal(90u, login.QueueTimeLeft);
				Assert.True(login.InServerQueue);

				// A success code on the same notice leaves the queue and enters character
				// selection.
				server.Push(25553u, GameStart.Bytes(new CheckQueuingNtf { errorcode = ErrorCode.ERR_SUCCESS }));
				Assert.True(GameStart.FramesUntil(() => login.EnteredSelectChar));
				Assert.False(login.InServerQueue);
			}
		}

		[Fact]
		public void IdipClearChatRemovesOnlyThatRolesLines()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XChatDocument doc = GameStart.Doc<XChatDocument>(XChatDocument.uuID);
				server.Push(4256u, GameStart.Bytes(new ChatNotify { chatinfo = new ChatInfo { channel = 2u, roleid = 501UL } }));
				server.Push(4256u, GameStart.Bytes(new ChatNotify { chatinfo = new ChatInfo { channel = 2u, roleid = 502UL } }));
				// Both lines share channel 2, so the clear below must remove lines by role, not by
				// channel.
				Assert.True(GameStart.FramesUntil(() => doc.ChannelMsgs.ContainsKey(2u) && doc.ChannelMsgs[2u].Exists((ChatInfo c) => c.roleid == 502UL)));

				// The clear notice names one role. Only that role's lines leave the channel, and
				// the other role's line stays.
				server.Push(47934u, GameStart.Bytes(new IdipClearChatInfo { roleid = 501UL }));
				Assert.True(GameStart.FramesUntil(() => !doc.ChannelMsgs[2u].Exists((ChatInfo c) => c.roleid == 501UL)));
				Assert.Contains(doc.ChannelMsgs[2u], (ChatInfo c) => c.roleid == 502UL);
			}
		}

		[Fact]
		public void KoreanWorldChatInALanguageNotReadIsDropped()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XLanguageSettingHelper language = XSingleton<XLanguageSettingHelper>.singleton;
				XLanguageSettingHelper.Area area = language.CurrentArea;
				XChatDocument doc = GameStart.Doc<XChatDocument>(XChatDocument.uuID);
				try
				{
					// Sets the Korea area and a single readable chat language, 1, so a world
					// channel line in language 2 should be dropped.
					language.CurrentArea = XLanguageSettingHelper.Area.Korea;
					language.ChatLanguage.Clear();
					language.ChatLanguage.Add(1u);
					server.Push(4256u, GameStart.Bytes(new ChatNotify { chatinfo = new ChatInfo { channel = 10u, langType = 2u, roleid = 601UL } }));
					server.Push(4256u, GameStart.Bytes(new ChatNotify { chatinfo = new ChatInfo { channel = 10u, langType = 1u, roleid = 602UL } }));
					// Waits for the line in the readable language first, so the check for the
					// other line is not made before any chat has been handled.
					Assert.True(GameStart.FramesUntil(() => doc.ChannelMsgs.ContainsKey(10u) && doc.ChannelMsgs[10u].Exists((ChatInfo c) => c.roleid == 602UL)));
					Assert.DoesNotContain(doc.ChannelMsgs[10u], (ChatInfo c) => c.roleid == 601UL);
				}
				finally
				{
					// Restores the area so later tests run with the original setting.
					language.CurrentArea = area;
					language.ChatLanguage.Clear();
				}
			}
		}

		[Fact]
		public void CallNoticeFillsTheCompetitionDocumentAndItsVisibleRanking()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCompetitionRangeListView view = DlgBase<XCompetitionRangeListView, XCompetitionRangeListBehaviour>.singleton;
				// The ranking view is opened before the notice so its labels get filled; it is
				// hidden again at the end.
				view.SetVisible(true, true);
				server.Push(34744u, GameStart.Bytes(new CallData { number = 88u, rank = 3u }));
				XCompetitionDocument doc = GameStart.Doc<XCompetitionDocument>(XCompetitionDocument.uuID);
				// The call notice sets both the document's number and rank, and the open view
				// shows them as plain text.
				Assert.True(GameStart.FramesUntil(() => doc.SelfCallRank == 3u));
				Assert.Equal(88u, doc.SelfCallNumber);
				Assert.Equal("88", view.uiBehaviour.m_SelfCallNumber.GetText());
				Assert.Equal("3", view.uiBehaviour.m_SelfCallRank.GetText());
				view.SetVisible(false, true);
			}
		}

		[Fact]
		public void FirstPassRewardErrorShowsItsTextAndTheNoticeSetsTheRedDots()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// This reply names its code error; a failure shows the generic tip.
				server.QueueReply(12301u, GameStart.Bytes(new GetFirstPassRewardRes { error = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetFirstPassReward());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);

				// The red dot notice sets each flag from its own field.
				server.Push(19007u, GameStart.Bytes(new FirstPassRewardNtfData { hasCommendReward = false, hasFirstPassReward = true }));
				Assert.True(GameStart.FramesUntil(() => FirstPassDocument.Doc.HasFirstPassReward));
				Assert.False(FirstPassDocument.Doc.HasCommendReward);
			}
		}

		[Fact]
		public void UnregistrationFailureShowsATipAndSuccessSavesTheFlagAndQuits()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// A failed unregistration shows the tip and does not ask the application to quit.
				server.QueueReply(22765u, GameStart.Bytes(new BeginUnregistrationRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_BeginUnregistration());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.False(Application.quitRequested);

				// Success saves 1 under the unregister preference key and asks the application to
				// quit.
				server.QueueReply(22765u, GameStart.Bytes(new BeginUnregistrationRes { result = ErrorCode.ERR_SUCCESS }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_BeginUnregistration());
				Assert.True(GameStart.FramesUntil(() => Application.quitRequested));
				Assert.Equal(1, PlayerPrefs.GetInt("om.sdk.unregister"));
			}
		}

		[Fact]
		public void GuildAnnouncementComesFromTheRequestOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The reply has only a result code, so the announcement the guild hall document
				// keeps is the one sent in the request.
				server.QueueReply(55897u, GameStart.Bytes(new ChangeGuildSettingRes { result = ErrorCode.ERR_SUCCESS }));
				RpcC2M_ChangeGuildSettingNew rpc = new RpcC2M_ChangeGuildSettingNew();
				rpc.oArg.annoucement = "Fish on Sundays";
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.Equal("Fish on Sundays", GameStart.Message<ChangeGuildSettingArg>(server.WaitFor(55897u, 5000).Data).annoucement);
				XGuildHallDocument doc = GameStart.Doc<XGuildHallDocument>(XGuildHallDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.Announcement == "Fish on Sundays"));
			}
		}

		[Fact]
		public void OtherGuildBriefFillsTheOpenInfoWindowOnly()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XOtherPlayerInfoView view = DlgBase<XOtherPlayerInfoView, XOtherPlayerInfoBehaviour>.singleton;
				// The info window must be visible for the brief to be stored and its name and
				// level labels set.
				view.SetVisible(true, true);
				server.QueueReply(16797u, GameStart.Bytes(new GetOtherGuildBriefRes { name = "Anglers", level = 6u }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetOtherGuildBriefNew());
				Assert.True(GameStart.FramesUntil(() => view.GuildBrief != null && view.GuildBrief.name == "Anglers"));
				Assert.Equal("Anglers", view.uiBehaviour.m_GuildName.GetText());
				Assert.Equal("6", view.uiBehaviour.m_GuildLevel.GetText());

				view.SetVisible(false, true);
				// With the window hidden, a second brief is received but ignored, so GuildBrief
				// still holds the earlier name.
				server.QueueReply(16797u, GameStart.Bytes(new GetOtherGuildBriefRes { name = "Closed" }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetOtherGuildBriefNew());
				// Waits for the request to reach the server, then gives the reply five frames to
				// be handled before checking that nothing changed.
				server.WaitFor(16797u, 5000);
				GameStart.Frames(5);
				Assert.Equal("Anglers", view.GuildBrief.name);
			}
		}

		[Fact]
		public void SecondPasswordSetMarksItVerified()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// Set to true first so the test can see a successful password change clear it.
				XOptionsDocument.Doc.IsSkipPassword = true;
				server.QueueReply(20108u, GameStart.Bytes(new ChangePasswordProtectRes { errorCode = ErrorCode.ERR_SUCCESS }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangePasswordProtect());
				Assert.True(GameStart.FramesUntil(() => XOptionsDocument.Doc.IsVerifiedPassword));
				// A successful set also turns off skipping and shows the set-success string.
				Assert.False(XOptionsDocument.Doc.IsSkipPassword);
				Assert.Equal(XStringDefineProxy.GetString("TWOLEVELPASSWORD_SET_SUCCESS"), GameStart.TipText);
			}
		}

		[Fact]
		public void ReadyNoticeSetsTheArenaTimeWithoutAWaitHandler()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The document takes its time from the notice's time field; end and round are not
				// checked here.
				server.Push(40392u, GameStart.Bytes(new BattleFieldReadyInfo { time = 75u, end = true, round = 2u }));
				XSkyArenaEntranceDocument doc = GameStart.Doc<XSkyArenaEntranceDocument>(XSkyArenaEntranceDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.Time == 75u));
			}
		}

		[Fact]
		public void CorrectPositionMovesThePlayerInHundredths()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// Coordinates arrive in hundredths: pos_x 1234 becomes 12.34 and pos_z -200
				// becomes -2. Face 900 is expected to turn the player to face along +x.
				server.Push(53665u, GameStart.Bytes(new Position { uid = player.ID, pos_x = 1234, pos_y = 50, pos_z = -200, face = 900 }));
				Assert.True(GameStart.FramesUntil(() => player.EngineObject.LocalPosition.x > 12f));
				Assert.Equal(12.34f, player.EngineObject.LocalPosition.x, 3);
				Assert.Equal(-2f, player.EngineObject.LocalPosition.z, 3);
				Assert.Equal(1f, player.Forward.x, 3);
			}
		}
	}
}
