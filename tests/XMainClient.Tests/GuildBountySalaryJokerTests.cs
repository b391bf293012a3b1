/*
 * Checks the weekly bounty, guild salary, guild joker card and guild skill documents. Each test
 * sends real rpcs through the client network singleton and answers them from a local game server.
 * The private Send helper queues the reply before sending, waits for the request frame and decodes
 * it. That lets each test check both what left the client and what the document kept afterwards.
 * Reply handling is only awaited through FramesUntil conditions on document or tip state. Failure
 * tests hide the tip first, so a shown tip belongs to the reply under test.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildBountySalaryJokerTests
	{
		/// <summary>
		/// Queues the reply under the rpc type before sending, so the server has it ready when the
		/// request arrives; a null reply queues an empty body. If WaitFor gives no frame within
		/// 5000, the NotNull assert fails the test. Otherwise the received bytes are decoded as T,
		/// which callers set to the rpc's argument type.
		/// </summary>
		private static T Send<T>(GameServer.GameServer server, Rpc rpc, uint type, object reply) where T : class
		{
			server.QueueReply(type, reply == null ? new byte[0] : GameStart.Bytes(reply));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			GameServer.ReceivedFrame frame = server.WaitFor(type, 5000);
			Assert.NotNull(frame);
			return GameStart.Message<T>(frame.Data);
		}

		[Fact]
		public void WeeklyBountyKeepsTheHelpReplyOfAWeeklyTask()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_DailyTaskAskHelp rpc = new RpcC2G_DailyTaskAskHelp();
				// The task type is set before sending, so both the decoded frame and the
				// document's kept HelpArg can be checked for Weekly.
				rpc.oArg.task_type = PeriodTaskType.PeriodTaskType_Weekly;
				DailyTaskAskHelpArg sent = GuildBountySalaryJokerTests.Send<DailyTaskAskHelpArg>(server, rpc, rpc.GetRpcType(), new DailyTaskAskHelpRes());
				Assert.Equal(PeriodTaskType.PeriodTaskType_Weekly, sent.task_type);
				Assert.True(GameStart.FramesUntil(() => XGuildWeeklyBountyDocument.Doc.HelpReply != null));
				Assert.Equal(PeriodTaskType.PeriodTaskType_Weekly, XGuildWeeklyBountyDocument.Doc.HelpArg.task_type);
			}
		}

		[Fact]
		public void WeeklyBountyFailuresShowATipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				RpcC2G_RefreshWeeklyTask refresh = new RpcC2G_RefreshWeeklyTask();
				RefreshWeeklyTaskRes res = new RefreshWeeklyTaskRes();
				// A failed refresh must raise the generic tip and leave RefreshResult null.
				res.result = ErrorCode.ERR_FAILED;
				GuildBountySalaryJokerTests.Send<RefreshWeeklyTaskArg>(server, refresh, refresh.GetRpcType(), res);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XGuildWeeklyBountyDocument.Doc.RefreshResult);

				GameStart.HideTip();
				RpcC2G_DailyTaskAskHelp help = new RpcC2G_DailyTaskAskHelp();
				help.oArg.task_type = PeriodTaskType.PeriodTaskType_Weekly;
				DailyTaskAskHelpRes helpRes = new DailyTaskAskHelpRes();
				// A failed help reply also raises a tip (its text is not checked) and must leave
				// HelpReply null.
				helpRes.result = ErrorCode.ERR_FAILED;
				GuildBountySalaryJokerTests.Send<DailyTaskAskHelpArg>(server, help, help.GetRpcType(), helpRes);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Null(XGuildWeeklyBountyDocument.Doc.HelpReply);
			}
		}

		[Fact]
		public void WeeklyBountyKeepsSuccessfulReplies()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_GetWeeklyTaskInfo info = new RpcC2G_GetWeeklyTaskInfo();
				// The info reply is not awaited on its own. WeeklyTaskInfo is only asserted after
				// TurnOverResult appears, so the test relies on the earlier reply having been
				// handled by then.
				GuildBountySalaryJokerTests.Send<GetWeeklyTaskInfoArg>(server, info, info.GetRpcType(), new GetWeeklyTaskInfoRes());
				RpcC2G_TurnOverWeeklyTaskItem turnOver = new RpcC2G_TurnOverWeeklyTaskItem();
				GuildBountySalaryJokerTests.Send<TurnOverWeeklyTaskItemArg>(server, turnOver, turnOver.GetRpcType(), new TurnOverWeeklyTaskItemRes());
				Assert.True(GameStart.FramesUntil(() => XGuildWeeklyBountyDocument.Doc.TurnOverResult != null));
				Assert.NotNull(XGuildWeeklyBountyDocument.Doc.WeeklyTaskInfo);
				Assert.Same(turnOver.oArg, XGuildWeeklyBountyDocument.Doc.TurnOverArg);
			}
		}

		[Fact]
		public void SalaryKeepsTheWageInfoAndReward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildSalaryDocument doc = XDocuments.GetSpecificDocument<XGuildSalaryDocument>(XGuildSalaryDocument.uuID);
				RpcC2M_AskGuildWageInfo info = new RpcC2M_AskGuildWageInfo();
				GuildBountySalaryJokerTests.Send<AskGuildWageInfoArg>(server, info, info.GetRpcType(), new AskGuildWageInfoRes());
				RpcC2M_GetGuildWageReward reward = new RpcC2M_GetGuildWageReward();
				// The reward rpc is answered with a GetGuildWageReward object rather than a type
				// ending in Res.
				GuildBountySalaryJokerTests.Send<GetGuildWageRewardArg>(server, reward, reward.GetRpcType(), new GetGuildWageReward());
				Assert.True(GameStart.FramesUntil(() => doc.WageReward != null));
				// The document must keep the rpcs' own oRes objects for both the wage info and the
				// reward.
				Assert.Same(info.oRes, doc.WageInfo);
				Assert.Same(reward.oRes, doc.WageReward);
			}
		}

		[Fact]
		public void JokerDealsThenChangesTheSentCard()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJokerDocument doc = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
				RpcC2G_StartGuildCard start = new RpcC2G_StartGuildCard();
				StartGuildCardRes dealt = new StartGuildCardRes();
				// Deals cards 5, 7 and 11 with result 2 and store 3. The card list reaching three
				// entries is the sign the deal was handled, and store becomes CardStore.
				dealt.card.AddRange(new uint[] { 5u, 7u, 11u });
				dealt.result = 2u;
				dealt.store = 3u;
				GuildBountySalaryJokerTests.Send<StartGuildCardArg>(server, start, start.GetRpcType(), dealt);
				Assert.True(GameStart.FramesUntil(() => doc.Cards.Count == 3));
				Assert.Equal(3u, doc.CardStore);

				// WaitRpc is set by hand, as if a change were pending. The reply handler clearing
				// it is what the test waits on.
				doc.WaitRpc = true;
				RpcC2G_ChangeGuildCard change = new RpcC2G_ChangeGuildCard();
				// Changing card 7 and getting card 9 back must replace 7 in place, so 5, 7, 11
				// becomes 5, 9, 11; result 4 becomes CardResult.
				change.oArg.card = 7u;
				ChangeGuildCardRes changed = new ChangeGuildCardRes();
				changed.card = 9u;
				changed.result = 4u;
				ChangeGuildCardArg sent = GuildBountySalaryJokerTests.Send<ChangeGuildCardArg>(server, change, change.GetRpcType(), changed);
				Assert.Equal(7u, sent.card);
				Assert.True(GameStart.FramesUntil(() => !doc.WaitRpc));
				Assert.Equal(new List<uint> { 5u, 9u, 11u }, doc.Cards);
				Assert.Equal(4u, doc.CardResult);
			}
		}

		[Fact]
		public void JokerQueryKeepsCountsAndBestCards()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJokerDocument doc = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
				RpcC2G_QueryGuildCard query = new RpcC2G_QueryGuildCard();
				QueryGuildCardRes res = new QueryGuildCardRes();
				res.playcount = 2u;
				res.changecount = 1u;
				res.buychangcount = 6u;
				// Reply fields map to differently named properties: buychangcount feeds
				// BuyChangeCount and playcount feeds PlayCount.
				res.bestcards.AddRange(new uint[] { 1u, 13u });
				res.bestrole = "Ayla";
				GuildBountySalaryJokerTests.Send<QueryGuildCardArg>(server, query, query.GetRpcType(), res);
				Assert.True(GameStart.FramesUntil(() => doc.BestRole == "Ayla"));
				Assert.Equal(new List<uint> { 1u, 13u }, doc.BestCards);
				Assert.Equal(6u, doc.BuyChangeCount);
				Assert.Equal(2u, doc.PlayCount);
			}
		}

		[Fact]
		public void JokerChangeFailureClearsTheWaitAndTipsUnlessUnknown()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJokerDocument doc = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
				GameStart.HideTip();
				// WaitRpc must be cleared even when the change fails.
				doc.WaitRpc = true;
				ChangeGuildCardRes unknown = new ChangeGuildCardRes();
				// ERR_UNKNOWN clears the wait without any tip, while ERR_FAILED below shows the
				// generic tip.
				unknown.errorcode = ErrorCode.ERR_UNKNOWN;
				RpcC2G_ChangeGuildCard first = new RpcC2G_ChangeGuildCard();
				GuildBountySalaryJokerTests.Send<ChangeGuildCardArg>(server, first, first.GetRpcType(), unknown);
				Assert.True(GameStart.FramesUntil(() => !doc.WaitRpc));
				Assert.Null(GameStart.TipText);

				ChangeGuildCardRes failed = new ChangeGuildCardRes();
				failed.errorcode = ErrorCode.ERR_FAILED;
				RpcC2G_ChangeGuildCard second = new RpcC2G_ChangeGuildCard();
				GuildBountySalaryJokerTests.Send<ChangeGuildCardArg>(server, second, second.GetRpcType(), failed);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}

		[Fact]
		public void JokerEndKeepsTheResultOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildJokerDocument doc = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
				GameStart.HideTip();
				// An ERR_UNKNOWN end reply does raise a tip, unlike the change reply. Its result
				// of 8 is not kept, so EndResult stays 0.
				EndGuildCardRes failed = new EndGuildCardRes();
				failed.errorcode = ErrorCode.ERR_UNKNOWN;
				failed.result = 8u;
				RpcC2G_EndGuildCard first = new RpcC2G_EndGuildCard();
				GuildBountySalaryJokerTests.Send<EndGuildCardArg>(server, first, first.GetRpcType(), failed);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal(0u, doc.EndResult);

				// The same result with a success code is kept, so EndResult becomes 8.
				EndGuildCardRes ended = new EndGuildCardRes();
				ended.result = 8u;
				RpcC2G_EndGuildCard second = new RpcC2G_EndGuildCard();
				GuildBountySalaryJokerTests.Send<EndGuildCardArg>(server, second, second.GetRpcType(), ended);
				Assert.True(GameStart.FramesUntil(() => doc.EndResult == 8u));
			}
		}

		[Fact]
		public void SkillKeepsTheListAndTipsAFailedStudy()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildSkillDocument doc = XDocuments.GetSpecificDocument<XGuildSkillDocument>(XGuildSkillDocument.uuID);
				RpcC2M_AskGuildSkillInfoNew ask = new RpcC2M_AskGuildSkillInfoNew();
				// The skill info rpc is answered with an AskGuildSkillInfoReq object; any such
				// reply must make SkillList non-null.
				GuildBountySalaryJokerTests.Send<AskGuildSkillInfoArg>(server, ask, ask.GetRpcType(), new AskGuildSkillInfoReq());
				Assert.True(GameStart.FramesUntil(() => doc.SkillList != null));

				GameStart.HideTip();
				StudyGuildSkillRes failed = new StudyGuildSkillRes();
				failed.errorcode = ErrorCode.ERR_FAILED;
				RpcC2M_StudyGuildSkillNew study = new RpcC2M_StudyGuildSkillNew();
				GuildBountySalaryJokerTests.Send<StudyGuildSkillArg>(server, study, study.GetRpcType(), failed);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// A failed study shows the generic tip and leaves StudyResult null.
				Assert.Null(doc.StudyResult);
			}
		}
	}
}
