/*
 * Runs the client against a test GameServer to check replies, notices and panels for several
 * activities. GameStart.Call takes a request, its reply and a condition to wait for, and
 * GameStart.Push does the same for a notice and its message. ReplyShowsTip wraps Call for replies
 * whose only visible effect is a tip. Arg waits for a frame of a given type and decodes the
 * argument the client sent. Panel tests create handlers with DlgHandlerBase.EnsureCreate on a new
 * GameObject, queue the replies the panel will need, and click its widgets with SendMessage.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class VoiceQuizCbtExPackageTests
	{
		/// <summary>
		/// Clears the last tip first so the wait ends only on this reply's tip, then compares its
		/// text.
		/// </summary>
		private static void ReplyShowsTip<TRes>(GameServer.GameServer server, Rpc rpc, TRes res, string tip)
		{
			GameStart.HideTip();
			GameStart.Call(server, rpc, res, () => GameStart.TipText != null);
			Assert.Equal(tip, GameStart.TipText);
		}

		private static T Arg<T>(GameServer.GameServer server, uint type)
		{
			// A null frame means no request of this type arrived within the wait.
			GameServer.ReceivedFrame frame = server.WaitFor(type, 5000);
			Assert.NotNull(frame);
			return GameStart.Message<T>(frame.Data);
		}

		[Fact]
		public void RequestsReachTheServer()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				List<uint> types = new List<uint>();
				// Each request is sent without a queued reply; only its arrival at the server is
				// checked.
				foreach (Rpc rpc in new Rpc[] { new RpcC2G_GmfReadyReq(), new RpcC2G_InspireReq(), new RpcC2G_ReqGuildBossTimeLeft(), new RpcC2G_SkyCityAllInfoReq(), new RpcC2M_GetQADataReq(), new RpcC2M_ReqGuildRankInfo(), new RpcC2M_GetGuildBindInfo(), new RpcC2M_GuildBindGroup(), new RpcC2M_GuildJoinBindGroup(), new RpcC2G_SelectChargeBackRole(), new RpcC2M_ReqPlatInvitedList(), new RpcC2G_GetSpGiftBagInfo(), new RpcC2G_GetNextFatigueRecoverTime(), new RpcC2G_GetMyRiftInfo(), new RpcC2M_GetRiftGuildRank() })
				{
					XSingleton<XClientNetwork>.singleton.Send(rpc);
					types.Add(rpc.GetRpcType());
				}
				foreach (Protocol ptc in new Protocol[] { new PtcC2M_GuildCardRankReq(), new PtcC2M_GuildCardMatchReq(), new PtcC2M_OpenPrivateChatNtf(), new PtcC2M_CommitAnswerNtf(), new PtcC2M_GiveUpQAQuestionNtf(), new PtcC2M_SyncPlatInvited2MS(), new PtcC2M_SendDevicedIdToMs(), new PtcC2G_KakaoAccountBindSuccess(), new PtcC2G_CanelSuperActivityHint() })
				{
					XSingleton<XClientNetwork>.singleton.Send(ptc);
					types.Add(ptc.GetProtoType());
				}
				// Every rpc and protocol type that was sent must reach the server.
				foreach (uint type in types)
				{
					Assert.NotNull(server.WaitFor(type, 5000));
				}
				RpcC2M_PlatFriendInviteOrRewardReq invite = new RpcC2M_PlatFriendInviteOrRewardReq();
				// Type 0 with a uuid is sent, and both fields are checked as the server decoded
				// them.
				invite.oArg.type = 0;
				invite.oArg.uuid = "friend-7";
				XSingleton<XClientNetwork>.singleton.Send(invite);
				platfriendinviteorrewardReq arg = VoiceQuizCbtExPackageTests.Arg<platfriendinviteorrewardReq>(server, invite.GetRpcType());
				Assert.Equal("friend-7", arg.uuid);
				Assert.Equal(0, arg.type);
			}
		}

		[Fact]
		public void GuildArenaRepliesAndKickReachTheArenaDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildArenaBattleDocument doc = GameStart.Doc<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID);
				GameStart.Call(server, new RpcC2G_GmfReadyReq(), new GmfReadyRes(), () => doc.Ready != null);
				GameStart.Call(server, new RpcC2G_InspireReq(), new InspireRes(), () => doc.Inspire != null);
				// The kick notice reaches the arena document the same way as the two replies.
				GameStart.Push(server, new PtcG2C_GmfKickNty(), new GmfKickRes(), () => doc.Kick != null);
				// A failed time-left reply shows only its tip.
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2G_ReqGuildBossTimeLeft(), new getguildbosstimeleftRes { errorcode = ErrorCode.ERR_FAILED }, XStringDefineProxy.GetString("ERR_FAILED"));
				// A successful reply stores 42 as TimeLeft in the guild dragon document.
				GameStart.Call(server, new RpcC2G_ReqGuildBossTimeLeft(), new getguildbosstimeleftRes { timeleft = 42u }, () => GameStart.Doc<XGuildDragonDocument>(XGuildDragonDocument.uuID).TimeLeft == 42u);
				GameStart.Call(server, new RpcC2M_ReqGuildRankInfo(), new ReqGuildRankInfoRes(), () => GameStart.Doc<XGuildRankDocument>(XGuildRankDocument.uuID).GuildRankInfo != null);
				// isstart true turns on the ladder icon flag of the qualifier document.
				GameStart.Push(server, new PtcM2C_NoticeGuildLadderStart(), new NoticeGuildLadderStart { isstart = true }, () => GameStart.Doc<XGuildQualifierDocument>(XGuildQualifierDocument.uuID).bHasAvailableLadderIcon);
			}
		}

		[Fact]
		public void CardRankNoticeGoesToTheViewItsTypeNames()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJokerDocument joker = GameStart.Doc<XGuildJokerDocument>(XGuildJokerDocument.uuID);
				XGuildJockerMatchDocument match = GameStart.Doc<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID);
				XJokerKingDocument king = GameStart.Doc<XJokerKingDocument>(XJokerKingDocument.uuID);
				// Builds a rank notice with one name whose point is type + 10. For example, type 3
				// gives point 13.
				Func<uint, string, GuildCardRankNtf> rank = (type, name) =>
				{
					GuildCardRankNtf ntf = new GuildCardRankNtf { type = type };
					ntf.name.Add(name);
					ntf.point.Add(type + 10u);
					return ntf;
				};
				// Types 0 and 1 go to the joker document, type 2 to the guild match document and
				// type 3 to the joker king document.
				GameStart.Push(server, new PtcM2C_GuildCardRankNtf(), rank(0u, "a"), () => joker.RankNames.Contains("a"));
				GameStart.Push(server, new PtcM2C_GuildCardRankNtf(), rank(1u, "b"), () => joker.RankNames.Contains("b"));
				GameStart.Push(server, new PtcM2C_GuildCardRankNtf(), rank(2u, "c"), () => match.RankNames.Contains("c"));
				// Type 4 has no document to wait on, so its condition is true at once. Pushing
				// type 3 after it means type 4 has been handled once type 3 shows.
				GameStart.Push(server, new PtcM2C_GuildCardRankNtf(), rank(4u, "e"), () => true);
				GameStart.Push(server, new PtcM2C_GuildCardRankNtf(), rank(3u, "d"), () => king.RankNames.Contains("d"));
				// 13 is the point of type 3: 3 + 10.
				Assert.Equal(13u, king.RankPoints[0]);
				// Type 4 lands in none of the three documents.
				Assert.DoesNotContain("e", joker.RankNames);
				Assert.DoesNotContain("e", match.RankNames);
				Assert.DoesNotContain("e", king.RankNames);
			}
		}

		[Fact]
		public void CardMatchNoticeShowsItsErrorOrGoesToTheKingOrGuildMatch()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJockerMatchDocument match = GameStart.Doc<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID);
				XJokerKingDocument king = GameStart.Doc<XJokerKingDocument>(XJokerKingDocument.uuID);
				GameStart.HideTip();
				// An error notice only shows its tip, whatever match type it names.
				GameStart.Push(server, new PtcM2C_GuildCardMatchNtf(), new GuildCardMatchNtf { errorcode = ErrorCode.ERR_FAILED, match_type = 1u, round = 9u }, () => GameStart.TipText != null);
				Assert.Equal(XStringDefineProxy.GetString("ERR_FAILED"), GameStart.TipText);
				// The error notice does not reach the king document.
				Assert.Null(king.MatchInfo);
				// match_type 1 goes to the joker king document.
				GameStart.Push(server, new PtcM2C_GuildCardMatchNtf(), new GuildCardMatchNtf { match_type = 1u, round = 2u }, () => king.MatchInfo != null);
				Assert.Equal(2u, king.MatchInfo.round);
				// match_type 0 goes to the guild match document and leaves the king's round at 2.
				GameStart.Push(server, new PtcM2C_GuildCardMatchNtf(), new GuildCardMatchNtf { match_type = 0u, round = 3u }, () => match.MatchInfo != null);
				Assert.Equal(3u, match.MatchInfo.round);
				Assert.Equal(2u, king.MatchInfo.round);
			}
		}

		[Fact]
		public void SkyArenaNoticeAndReplyReachTheSkyArenaDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSkyArenaBattleDocument doc = GameStart.Doc<XSkyArenaBattleDocument>(XSkyArenaBattleDocument.uuID);
				GameStart.Push(server, new PtcG2C_SkyCityBattleDataNtf(), new SkyCityAllInfo(), () => doc.BattleInfo != null);
				GameStart.Call(server, new RpcC2G_SkyCityAllInfoReq(), new SkyCityRes(), () => doc.AllInfo != null);
				// The sky arena document also keeps the argument of the request.
				Assert.NotNull(doc.AllInfoArg);
			}
		}

		[Fact]
		public void VoiceQuizNoticesAndDataFillTheQuizDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XVoiceQADocument doc = GameStart.Doc<XVoiceQADocument>(XVoiceQADocument.uuID);
				// The question id is the wait condition; the serial number and random position
				// arrive with it.
				GameStart.Push(server, new PtcM2C_PushQuestionNtf(), new PushQuestionNtf { serialNum = 4u, qid = 1002u, randompos = 3u }, () => doc.QuestionID == 1002u);
				// SerialNum reads as an int.
				Assert.Equal(4, doc.SerialNum);
				Assert.Equal(3u, doc.RandomPos);
				QAIDNameList names = new QAIDNameList();
				names.idname.Add(new QAIDName { id = 77ul, name = "Ann" });
				// Each id and name pair becomes an entry of NameIndex.
				GameStart.Push(server, new PtcM2C_QAIDNameNtf(), names, () => doc.NameIndex.ContainsKey(77ul));
				Assert.Equal("Ann", doc.NameIndex[77ul]);
				// Even an empty answer ack adds one entry to Answers.
				GameStart.Push(server, new PtcM2C_AnswerAckNtf(), new AnswerAckNtf(), () => doc.Answers.Count == 1);
				QARoomRankNtf rank = new QARoomRankNtf { myscore = 30u };
				rank.dataList.Add(new RankData { RoleName = "Bo", Rank = 1u });
				// The room rank notice stores my score and the rank rows.
				GameStart.Push(server, new PtcM2C_QARoomRankNtf(), rank, () => doc.MyScore == 30u);
				Assert.Equal("Bo", doc.RankList[0].RoleName);
				QAOverNtf over = new QAOverNtf { total = 10u, correct = 7u };
				over.dataList.Add(new ItemBrief { itemID = 5u, itemCount = 2u });
				// The over notice stores the total, the correct count and the reward items.
				GameStart.Push(server, new PtcM2C_QAOverNtf(), over, () => doc.Total == 10u);
				Assert.Equal(7u, doc.Correct);
				Assert.Equal(5u, doc.Results[0].itemID);
				GameStart.Call(server, new RpcC2M_GetQADataReq(), new GetQADataRes(), () => doc.QAInfo != null);
			}
		}

		[Fact]
		public void QuizDataFailureClosesTheOpenQuizAndInvalidRequestShowsItsHandler()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XVoiceQADocument doc = GameStart.Doc<XVoiceQADocument>(XVoiceQADocument.uuID);
				XVoiceQAView view = DlgBase<XVoiceQAView, XVoiceQABehaviour>.singleton;
				// The quiz is set as running with its main screen button on, so the failure below
				// can be seen to clear both.
				view.SetVisible(true, true);
				doc.IsVoiceQAIng = true;
				doc.MainInterFaceBtnState = true;
				// ERR_INVALID_REQUEST only shows a tip naming Process_RpcC2M_GetQADataReq and
				// leaves the quiz view open.
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2M_GetQADataReq(), new GetQADataRes { result = ErrorCode.ERR_INVALID_REQUEST }, XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2M_GetQADataReq).FullName));
				Assert.True(view.IsVisible());
				// ERR_FAILED closes the view, ends the quiz and leaves QAInfo null.
				GameStart.Call(server, new RpcC2M_GetQADataReq(), new GetQADataRes { result = ErrorCode.ERR_FAILED }, () => !view.IsVisible());
				Assert.False(doc.IsVoiceQAIng);
				Assert.False(doc.MainInterFaceBtnState);
				Assert.Null(doc.QAInfo);
			}
		}

		[Fact]
		public void ChargeBackRoleReplyAndWorldLevelReachTheBackFlowDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XBackFlowDocument doc = XBackFlowDocument.Doc;
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2G_SelectChargeBackRole(), new SelectChargeBackRoleRes { result = ErrorCode.ERR_FAILED }, XStringDefineProxy.GetString("ERR_FAILED"));
				// ERR_INVALID_REQUEST shows the tip that names the role selection's processing
				// class.
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2G_SelectChargeBackRole(), new SelectChargeBackRoleRes { result = ErrorCode.ERR_INVALID_REQUEST }, XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2G_SelectChargeBackRole).FullName));
				// Neither error marks the role as selected.
				Assert.False(doc.ChargeBackRoleSelected);
				GameStart.Call(server, new RpcC2G_SelectChargeBackRole(), new SelectChargeBackRoleRes(), () => doc.ChargeBackRoleSelected);
				GameStart.Push(server, new PtcG2C_WorldLevelNtf2Client(), new WorldLevel(), () => doc.WorldLevelInfo != null);
			}
		}

		[Fact]
		public void StageInfoNoticeSetsTheStagesAndTheAbyssIndexOnlyWhenItCarriesOne()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAbyssPartyDocument abyss = GameStart.Doc<XAbyssPartyDocument>(XAbyssPartyDocument.uuID);
				// This stage info carries an abyss party index of 5.
				UpdateStageInfoNtf ntf = new UpdateStageInfoNtf { Stages = new StageInfo { absparty = new AbsPartyInfo { aby = 5 } } };
				GameStart.Push(server, new PtcG2C_UpdateStageInfoNtf(), ntf, () => abyss.AbyssIndex == 5);
				// The first stored stage info is kept so the test can wait for it to be replaced.
				StageInfo first = XSingleton<XStageProgress>.singleton.Stages;
				// The second notice has no abyss party. Once the new Stages object is in, the
				// index must still be 5.
				GameStart.Push(server, new PtcG2C_UpdateStageInfoNtf(), new UpdateStageInfoNtf { Stages = new StageInfo() }, () => XSingleton<XStageProgress>.singleton.Stages != first);
				Assert.Equal(5, abyss.AbyssIndex);
			}
		}

		[Fact]
		public void PlatformInviteRepliesGoToTheKakaoInviteDocumentByTypeAndArea()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XKakaoFriendsInviteDocument doc = GameStart.Doc<XKakaoFriendsInviteDocument>(XKakaoFriendsInviteDocument.uuID);
				RpcC2M_PlatFriendInviteOrRewardReq failed = new RpcC2M_PlatFriendInviteOrRewardReq();
				// Type 1 is the reward form, and the failed one leaves RewardInfo null.
				failed.oArg.type = 1;
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, failed, new platfriendinviteorrewardRes { error = ErrorCode.ERR_FAILED }, XStringDefineProxy.GetString("ERR_FAILED"));
				Assert.Null(doc.RewardInfo);
				RpcC2M_PlatFriendInviteOrRewardReq reward = new RpcC2M_PlatFriendInviteOrRewardReq();
				reward.oArg.type = 1;
				GameStart.Call(server, reward, new platfriendinviteorrewardRes(), () => doc.RewardInfo != null);
				// Leaving type at its default and setting a uuid adds that uuid to the invited
				// friends.
				RpcC2M_PlatFriendInviteOrRewardReq invite = new RpcC2M_PlatFriendInviteOrRewardReq();
				invite.oArg.uuid = "u-9";
				GameStart.Call(server, invite, new platfriendinviteorrewardRes(), () => doc.InvitedFriends.Contains("u-9"));

				PlatInvitedListRes list = new PlatInvitedListRes();
				list.listinfo.Add(new PlatFriendBaseInfo { openid = "o1", nickname = "Kim" });
				// With the area set to CN, the invited list reply below must leave FriendInfos
				// empty.
				XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = XLanguageSettingHelper.Area.CN;
				server.QueueReply(new RpcC2M_ReqPlatInvitedList().GetRpcType(), GameStart.Bytes(list));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ReqPlatInvitedList());
				// The replies come in order, so the CN list was handled once the later one is.
				GameStart.Call(server, new RpcC2G_GetMyRiftInfo(), new GetMyRiftInfoRes(), () => GameStart.Doc<XRiftDocument>(XRiftDocument.uuID).RiftInfo != null);
				Assert.Empty(doc.FriendInfos);
				XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = XLanguageSettingHelper.Area.Korea;
				// Korea is set only around this call, and finally restores CN so later tests see
				// it even if the wait fails.
				try
				{
					GameStart.Call(server, new RpcC2M_ReqPlatInvitedList(), list, () => doc.FriendInfos.Count == 1);
				}
				finally
				{
					XSingleton<XLanguageSettingHelper>.singleton.CurrentArea = XLanguageSettingHelper.Area.CN;
				}
				// In the Korea area the list reply fills FriendInfos.
				Assert.Equal("Kim", doc.FriendInfos[0].nickname);
				PlatInvitedInfoNtfData ntf = new PlatInvitedInfoNtfData();
				ntf.listinfo.Add(new PlatFriendBaseInfo { openid = "o2" });
				ntf.listinfo.Add(new PlatFriendBaseInfo { openid = "o3" });
				// The condition expects 2, the number of entries in the notice, not 1 + 2.
				GameStart.Push(server, new PtcM2C_PlatInviteListInfoNtf(), ntf, () => doc.FriendInfos.Count == 2);
			}
		}

		[Fact]
		public void RiftRepliesReachTheRiftDocumentOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRiftDocument doc = GameStart.Doc<XRiftDocument>(XRiftDocument.uuID);
				// The scene info notice is stored whole.
				GameStart.Push(server, new PtcG2C_RiftSceneInfoNtf(), new RiftSceneInfoNtfData(), () => doc.SceneInfo != null);
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2G_GetMyRiftInfo(), new GetMyRiftInfoRes { error = ErrorCode.ERR_FAILED }, XStringDefineProxy.GetString("ERR_FAILED"));
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2M_GetRiftGuildRank(), new GetRiftGuildRankRes { error = ErrorCode.ERR_INVALID_REQUEST }, XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2M_GetRiftGuildRank).FullName));
				// Neither error stores anything in the rift document.
				Assert.Null(doc.RiftInfo);
				Assert.Null(doc.GuildRank);
				GameStart.Call(server, new RpcC2G_GetMyRiftInfo(), new GetMyRiftInfoRes(), () => doc.RiftInfo != null);
				GameStart.Call(server, new RpcC2M_GetRiftGuildRank(), new GetRiftGuildRankRes(), () => doc.GuildRank != null);
			}
		}

		/// <summary>
		/// Builds a reward info reply whose achievement ids run 1, 2, 3 in the order of the given
		/// states. For example, CbtInfo(2, 2, 3) gives item 1 state 2, item 2 state 2 and item 3
		/// state 3.
		/// </summary>
		private static GetCbtRewardInfoRes CbtInfo(params uint[] states)
		{
			GetCbtRewardInfoRes res = new GetCbtRewardInfoRes();
			for (int i = 0; i < states.Length; i++)
			{
				res.rewards.Add(new AchivementInfo { achivementID = (uint)(i + 1), state = states[i] });
			}
			return res;
		}

		[Fact]
		public void CbtRewardPanelShowsTheRewardStatesAndClaimsOne()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint info = new RpcC2M_GetCbtRewardInfo().GetRpcType();
				uint take = new RpcC2M_TakeCbtReward().GetRpcType();
				server.QueueReply(info, GameStart.Bytes(CbtInfo(1u, 2u, 3u)));
				// Two identical info replies are queued, so any info request made while the panel
				// opens gets states 1, 2 and 3.
				server.QueueReply(info, GameStart.Bytes(CbtInfo(1u, 2u, 3u)));
				CbtRewardExchangeFrameHandler handler = null;
				DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, false);
				handler.SetVisible(true);
				// Reads the button text of item i, where i is the achievement id from CbtInfo.
				Func<int, IXUILabel> label = i => handler.PanelObject.transform.Find(string.Format("Main/panel/item{0}/Btn/T", i)).GetComponent("XUILabel") as IXUILabel;
				// Each of states 1, 2 and 3 has its own text. The wait ends when item 3 shows the
				// text for state 3.
				Assert.True(GameStart.FramesUntil(() => label(3).GetText() == "수령 불가"));
				Assert.Equal("수령", label(1).GetText());
				Assert.Equal("수령 완료", label(2).GetText());
				XUISprite btn1 = handler.PanelObject.transform.Find("Main/panel/item1/Btn").GetComponent("XUISprite") as XUISprite;
				// Item 1, in state 1, uses sprite l_button_00.
				Assert.Equal("l_button_00", btn1.spriteName);

				server.QueueReply(take, GameStart.Bytes(new TakeCbtRewardRes()));
				// The claim reply and a fresh info reply with item 1 now in state 2 are queued
				// before the click.
				server.QueueReply(info, GameStart.Bytes(CbtInfo(2u, 2u, 3u)));
				btn1.gameObject.SendMessage("OnClick");
				// The click on item 1's button sends a claim for achievement 1.
				Assert.Equal(1u, VoiceQuizCbtExPackageTests.Arg<TakeCbtRewardArg>(server, take).achivementID);
				Assert.True(GameStart.FramesUntil(() => label(1).GetText() == "수령 완료"));
				// After the refresh, item 1 shows the state 2 text and switches to sprite
				// l_button_02.
				Assert.Equal("l_button_02", btn1.spriteName);

				// A refused claim shows its error tip.
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2M_TakeCbtReward(), new TakeCbtRewardRes { result = ErrorCode.ERR_FAILED }, XStringDefineProxy.GetString("ERR_FAILED"));
			}
		}

		[Fact]
		public void CbtRewardReplyWithAnErrorOrUnknownStateLeavesNoClaimableButton()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				CbtRewardExchangeFrameHandler handler = null;
				DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, true);
				IXUILabel label1 = handler.PanelObject.transform.Find("Main/panel/item1/Btn/T").GetComponent("XUILabel") as IXUILabel;
				GetCbtRewardInfoRes failed = CbtInfo(1u);
				failed.result = ErrorCode.ERR_FAILED;
				// The document keeps the failed reply, but no label text is set from it.
				GameStart.Call(server, new RpcC2M_GetCbtRewardInfo(), failed, () => GameStart.Doc<CbtRewardExchangeDocument>(CbtRewardExchangeDocument.uuID).RewardInfo != null);
				Assert.Equal("", label1.GetText());
				// State 9 is none of 1, 2 or 3 and shows the same text as state 3.
				GameStart.Call(server, new RpcC2M_GetCbtRewardInfo(), CbtInfo(9u), () => label1.GetText() == "수령 불가");
			}
		}

		[Fact]
		public void ExPackagePanelShowsPointsAndClaimsARewardItReaches()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint info = new RpcC2G_GetSeltenorConsumeInfo().GetRpcType();
				uint reward = new RpcC2G_GetConsumePointReward().GetRpcType();
				GetSeltenorConsumeInfoRes res = new GetSeltenorConsumeInfoRes { totalPoint = 900u };
				// A received id of 1 is listed, and the first row's button is expected to be
				// hidden.
				res.receivedRewards.Add(1u);
				server.QueueReply(info, GameStart.Bytes(res));
				ExPackageDlg handler = null;
				DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, false);
				Transform wrap = handler.PanelObject.transform.Find("Main/Left/Scroll View/WrapContain");
				handler.SetVisible(true);
				IXUILabel total = handler.PanelObject.transform.Find("Main/Left/T/num").GetComponent("XUILabel") as IXUILabel;
				Assert.True(GameStart.FramesUntil(() => total.GetText() == "900"));
				// The wrap's children follow the row order of the PayPointExchange table.
				PayPointExchange.RowData[] rows = XRechargeDocument.singleton.PayPointExchange.Table;
				// Each child is named after its row's RewardID, and the icon number shows the
				// row's Reward.
				Assert.Equal(rows[0].RewardID.ToString(), wrap.GetChild(0).name);
				Assert.Equal(rows[1].Reward.ToString(), (wrap.GetChild(1).Find("p/Icon/Num").GetComponent("XUILabel") as IXUILabel).GetText());
				Assert.False(wrap.GetChild(0).Find("btn").gameObject.activeSelf);

				GameStart.HideTip();
				// At 900 points, clicking the third row's button only shows the not-enough tip.
				wrap.GetChild(2).Find("btn").gameObject.SendMessage("OnClick");
				Assert.Equal(XStringDefineProxy.GetString("ExPackage_TotalPoint_Not_Enough"), GameStart.TipText);

				server.QueueReply(reward, GameStart.Bytes(new GetConsumePointRewardRes()));
				wrap.GetChild(1).Find("btn").gameObject.SendMessage("OnClick");
				// Clicking the second row sends a claim carrying that row's RewardID.
				Assert.Equal(rows[1].RewardID, VoiceQuizCbtExPackageTests.Arg<GetConsumePointRewardArg>(server, reward).rewardID);
				Assert.True(GameStart.FramesUntil(() => !wrap.GetChild(1).Find("btn").gameObject.activeSelf));
				// Once claimed, the row's button hides and the package info marks the reward as
				// received.
				Assert.True(XRechargeDocument.singleton.mExPackageInfo.HasReceivedPayReward(rows[1].RewardID));

				GetSeltenorConsumeInfoRes more = new GetSeltenorConsumeInfoRes { totalPoint = 1600u };
				server.QueueReply(info, GameStart.Bytes(more));
				// With a new info reply of 1600 queued, the point-change notice must lead to the
				// panel showing 1600.
				GameStart.Push(server, new PtcG2C_ExPackagePointChangedNtf(), new EventNotify(), () => total.GetText() == "1600");
			}
		}

		[Fact]
		public void ExPackageBuyButtonSendsTheBuyAndItsErrorShows()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint buy = new RpcC2G_SeltenorBuy().GetRpcType();
				ExPackageDlg handler = null;
				DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, true);
				GameStart.HideTip();
				server.QueueReply(buy, GameStart.Bytes(new SeltenorBuyRes { error = ErrorCode.ERR_FAILED }));
				// Clicking Main/Right/p sends the buy request, which must reach the server before
				// its error tip is checked.
				handler.PanelObject.transform.Find("Main/Right/p").gameObject.SendMessage("OnClick");
				Assert.NotNull(server.WaitFor(buy, 5000));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal(XStringDefineProxy.GetString("ERR_FAILED"), GameStart.TipText);
				// An error reply carrying totalPoint 5 shows its tip, and the 5 is not stored.
				VoiceQuizCbtExPackageTests.ReplyShowsTip(server, new RpcC2G_GetSeltenorConsumeInfo(), new GetSeltenorConsumeInfoRes { error = ErrorCode.ERR_ITEM_NOT_ENOUGH, totalPoint = 5u }, XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"));
				Assert.NotEqual(5u, XRechargeDocument.singleton.mExPackageInfo.totalPoint);
			}
		}

		[Fact]
		public void ExchangeDragonButtonOpensTheQuickPurchaseOfDragonCoins()
		{
			GameStart.Start();
			ExchangeDragonHandler handler = null;
			DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, true);
			XPurchaseView purchase = DlgBase<XPurchaseView, XPurchaseBehaviour>.singleton;
			// The purchase view is hidden first, so its visibility after the click comes from the
			// button.
			purchase.SetVisible(false, true);
			handler.PanelObject.transform.Find("Main/Btns/ViewRewardBtn").gameObject.SendMessage("OnClick");
			Assert.True(purchase.IsVisible());
			// The quick purchase opens for item 7.
			Assert.Equal(7, purchase.ItemID);
		}
	}
}
