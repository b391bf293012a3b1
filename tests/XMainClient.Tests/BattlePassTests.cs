/*
 * These tests check the battle pass client end to end and through its document directly. Online
 * tests queue replies under the six request types and open the dialogs. They click through UI
 * paths and read labels, and they find the requests the client sent by type. Offline tests start a
 * client without a server and feed replies straight to the document's handlers. Each test first
 * unloads the pass dialogs, whose singletons outlive a client. Replies are always queued before
 * the click or call that sends their request.
 */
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
	public class BattlePassTests
	{
		/// <summary>
		/// These are the message types of the six pass requests; replies are queued under them and
		/// sent requests are found by them.
		/// </summary>
		private const uint Info = 28841u;
		private const uint Task = 28842u;
		private const uint TakeReward = 28843u;
		private const uint TakeTaskReward = 28844u;
		private const uint BuyLevel = 28845u;
		private const uint BuyPass = 28846u;

		/// <summary>
		/// This reads the document of whichever client was started last.
		/// </summary>
		private static XBattlePassDocument Doc
		{
			get { return XBattlePassDocument.Doc; }
		}

		/// <summary>
		/// The dialog singleton outlives a client, which is why every start goes through
		/// UnloadDialogs.
		/// </summary>
		private static BattlePassDlg Dlg
		{
			get { return DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton; }
		}

		// The pass dialogs of an earlier client are unloaded: they hold that client's document.
		private static void UnloadDialogs()
		{
			DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.UnLoad();
			DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>.singleton.UnLoad();
			DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour>.singleton.UnLoad();
			// The modal is only hidden, not unloaded, and the tip is cleared so every test starts
			// with TipText null.
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
			GameStart.HideTip();
		}

		/// <summary>
		/// This starts a client with no server, for tests that call the document's handlers
		/// themselves.
		/// </summary>
		private static void Offline()
		{
			BattlePassTests.UnloadDialogs();
			GameStart.Start();
		}

		private static GameServer.GameServer Online()
		{
			BattlePassTests.UnloadDialogs();
			return GameStart.StartOnline();
		}

		private static BattlePassInfoRes InfoRes(uint level, uint exp, BattlePassType type, params uint[] taken)
		{
			// The reply is always for season 1, week 1; only level, exp, pass type and taken
			// rewards vary.
			BattlePassInfoRes res = new BattlePassInfoRes { level = level, exp = exp, battle_pass_type = type, season_id = 1u, week = 1u, start_time = 1700000000u, end_time = 1702592000u };
			// The ids in taken go into reward_list, the rewards the reply marks as already
			// claimed.
			res.reward_list.AddRange(taken);
			return res;
		}

		/// <summary>
		/// The arguments are flat triples of task id, status and progress. For example, TaskRes(1,
		/// 2, 1, 2, 0, 1) gives task 1 with status 2 and progress 1, then task 2 with status 0 and
		/// progress 1. A count that is not a multiple of 3 indexes past the end.
		/// </summary>
		private static BattlePassTaskRes TaskRes(params uint[] idStatusProgress)
		{
			// Every task reply carries exp 40, which the background-ask test waits on.
			BattlePassTaskRes res = new BattlePassTaskRes { exp = 40u };
			for (int i = 0; i < idStatusProgress.Length; i += 3)
			{
				res.task_info.Add(new TALNEVEX.BattlePassTaskData { task_id = idStatusProgress[i], status = idStatusProgress[i + 1], progress = idStatusProgress[i + 2] });
			}
			return res;
		}

		private static void Reply<T>(GameServer.GameServer server, uint type, T res)
		{
			server.QueueReply(type, GameStart.Bytes(res));
		}

		/// <summary>
		/// This clicks every active tab whose checkbox ID equals the enum value; if none match,
		/// nothing is clicked.
		/// </summary>
		private static void ClickTab(BattlePassEnum tab)
		{
			Transform tabs = Dlg.uiBehaviour.m_tabParent;
			for (int i = 0; i < tabs.childCount; i++)
			{
				IXUICheckBox box = tabs.GetChild(i).Find("Bg").GetComponent<IXUICheckBox>();
				if (tabs.GetChild(i).gameObject.activeSelf && box.ID == (ulong)tab)
				{
					box.gameObject.SendMessage("OnClick");
				}
			}
		}

		// The opened pass dialog after its info reply: level 3 with 30 exp on the free pass, reward 1 taken.
		private static Transform OpenBook(GameServer.GameServer server, params uint[] taken)
		{
			// The info reply is queued before the dialog opens, because opening sends the info
			// request; waiting for level 3 shows the reply was applied.
			Reply(server, Info, InfoRes(3u, 30u, BattlePassType.kBattlePass_Free, taken));
			Dlg.SetVisible(true, true);
			Assert.True(GameStart.FramesUntil(() => Doc.Level == 3u));
			// The book page's transform is the root for the UI paths the tests read.
			return Doc.BookHandler.transform;
		}

		[Fact]
		public void OpeningThePassRequestsItsInfoShowsLevelExpAndRewardsAndTabsSwitchPages()
		{
			using (GameServer.GameServer server = Online())
			{
				Transform book = OpenBook(server, 1u);
				Assert.NotNull(GameStart.Sent<BattlePassInfoArg>(server, Info));
				// The exp label reads exp over the level's need, "30/100".
				Assert.Equal(new[] { "3", "30/100" }, new[] { GameStart.Text(book, "Right/Top/lv_num"), GameStart.Text(book, "Right/Top/jifen") });
				// The bar holds the same ratio, 30 / 100 = 0.3, compared to 3 decimals.
				Assert.Equal(0.3f, book.Find("Right/Top/ProgressBar").GetComponent<IXUIProgress>().value, 3);
				// On the free pass the gold column shows its lock.
				Assert.True(GameStart.Shown(book, "Right/middle/leftbook/book2/lock"));
				// Row 0 is level 1: its free reward taken, its gold reward locked on the free pass.
				Transform row = book.Find("Right/middle/ScrollView/Grid/ItemTpl");
				Assert.Equal("Lv.1", GameStart.Text(row, "titleBg/rank_select"));
				Assert.Equal(new[] { true, false, false, true }, new[] { GameStart.Shown(row, "top/ylq"), GameStart.Shown(row, "top/lock"), GameStart.Shown(row, "bottom/ylq"), GameStart.Shown(row, "bottom/lock") });
				// The showcase turns to the season's second outfit, worn by the player's model.
				GameStart.Click(book, "Left/R");
				Assert.Equal("Dawn Outfit", GameStart.Text(book, "Left/title/name"));
				Assert.Equal("RoleDummy", book.Find("Left/display/avatar").GetChild(0).gameObject.name);

				Transform tasks = Doc.TaskHandler.transform.Find("Right/ScrollView/WrapContent");
				// The Task tab sends a type 1 task request, so its reply is queued first.
				Reply(server, Task, TaskRes(1u, 2u, 1u, 2u, 0u, 1u));
				ClickTab(BattlePassEnum.Task);
				Assert.Equal(1u, GameStart.Sent<BattlePassTaskArg>(server, Task).type);
				Transform[] rows = { GameStart.Row(tasks, 0), GameStart.Row(tasks, 1) };
				// Switching tabs hides the book page.
				Assert.False(Doc.BookHandler.IsVisible());
				Assert.Equal(new[] { "Log in today", "Win battles", "1/3" }, new[] { GameStart.Text(rows[0], "Title"), GameStart.Text(rows[1], "Title"), GameStart.Text(rows[1], "num") });
				// Task 1 has status 2 and shows as fetched; task 2 has status 0 and progress 1 of
				// 3, so it offers its link.
				Assert.True(GameStart.Shown(rows[0], "Fetched"));
				Assert.Equal("Go", GameStart.Text(rows[1], "LinkTo"));

				// The Competition tab sends another task request; task 11 has status 1 and
				// progress 10.
				Reply(server, Task, TaskRes(11u, 1u, 10u, 12u, 0u, 0u));
				ClickTab(BattlePassEnum.Competition);
				Transform season = GameStart.Row(Doc.CompetitionHandler.transform.Find("Right/TaskList/WrapContent"), 0);
				Assert.False(Doc.TaskHandler.IsVisible());
				// Only the tasks of week 1 are listed, the first week being checked.
				Assert.Equal(new[] { "Reach level 10", "10/10" }, new[] { GameStart.Text(season, "Title"), GameStart.Text(season, "num") });
				// A status of 1 shows the claim button.
				Assert.True(GameStart.Shown(season, "btn"));
				// The first tab, left checked at the start, comes back with one press.
				ClickTab(BattlePassEnum.Book);
				Assert.True(Doc.BookHandler.IsVisible() && !Doc.CompetitionHandler.IsVisible());
			}
		}

		[Fact]
		public void ClaimingABookOrTaskRewardSendsItsRequestAndTheReplyMarksItClaimed()
		{
			using (GameServer.GameServer server = Online())
			{
				// Opening with nothing taken leaves reward 1 claimable, so its taken mark is
				// hidden.
				Transform row = OpenBook(server).Find("Right/middle/ScrollView/Grid/ItemTpl");
				Assert.False(GameStart.Shown(row, "top/ylq"));
				Reply(server, TakeReward, new BattlePassTakeRewardRes { error_code = ErrorCode.ERR_SUCCESS });
				// The success reply makes the client ask for the info again, so this second reply
				// is the one that marks reward 1 taken.
				Reply(server, Info, InfoRes(3u, 30u, BattlePassType.kBattlePass_Free, 1u));
				GameStart.Click(row, "top/Icon");
				Assert.Equal(1u, GameStart.Sent<BattlePassTakeRewardArg>(server, TakeReward).reward_id);
				Assert.True(GameStart.FramesUntil(() => GameStart.Shown(row, "top/ylq")));
				// Once reward 1 is marked taken, it can no longer be claimed.
				Assert.False(Doc.TargetBookList.First(b => b.Id == 1u).canget);

				// Task 2 with status 1 shows its claim button.
				Reply(server, Task, TaskRes(2u, 1u, 3u));
				ClickTab(BattlePassEnum.Task);
				Transform task = GameStart.Row(Doc.TaskHandler.transform.Find("Right/ScrollView/WrapContent"), 0);
				Assert.Equal("Win battles", GameStart.Text(task, "Title"));
				Assert.True(GameStart.Shown(task, "btn"));
				Reply(server, TakeTaskReward, new BattlePassTakeTaskRewardRes { error_code = ErrorCode.ERR_SUCCESS });
				// After the task reward succeeds, the client asks for the task list again; status
				// 2 turns the row to fetched.
				Reply(server, Task, TaskRes(2u, 2u, 3u));
				GameStart.Click(task, "btn");
				Assert.Equal(2u, GameStart.Sent<BattlePassTakeTaskRewardArg>(server, TakeTaskReward).task_id);
				Assert.True(GameStart.FramesUntil(() => GameStart.Shown(task, "Fetched")));
				Assert.False(GameStart.Shown(task, "btn"));
			}
		}

		[Fact]
		public void BuyingThePassAsksWithItsPriceAndOnlyTheServersReplyMakesItGold()
		{
			using (GameServer.GameServer server = Online())
			{
				OpenBook(server);
				BattlePassBuyView view = DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>.singleton;
				view.SetVisible(true, true);
				BattlePassBuyBehaviour ui = view.uiBehaviour;
				// All five controls must be bound once the dialog is open.
				Assert.All(new IXUIObject[] { ui.m_BtnClose, ui.m_BtnL, ui.m_BtnR, ui.m_LabelL, ui.m_LabelR }, Assert.NotNull);
				// The left and right buttons carry the two prices, 680 and 1280.
				Assert.Equal(new[] { "680", "1280" }, new[] { ui.m_LabelL.GetText(), ui.m_LabelR.GetText() });
				// Reopening keeps the loaded dialog: no second behaviour, Init or RegisterEvent.
				view.SetVisible(false, true);
				view.SetVisible(true, true);
				Assert.Same(ui, view.uiBehaviour);

				ui.m_BtnR.gameObject.SendMessage("OnClick");
				ModalDlgBehaviour modal = DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.uiBehaviour;
				Assert.Equal("Buy the gold pass for [icon=904]1280?", modal.m_Text.GetText());
				// The click only opens a confirmation; nothing is sent until OK is pressed.
				Assert.DoesNotContain(server.Received, f => f.Type == BuyPass);

				Reply(server, BuyPass, new BattlePassBuyPassRes { error_code = ErrorCode.ERR_FAILED });
				modal.m_OkButton.gameObject.SendMessage("OnClick");
				// The right button's purchase sends pass_cfg_id 2.
				Assert.Equal(2u, GameStart.Sent<BattlePassBuyPassArg>(server, BuyPass).pass_cfg_id);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				// A failed purchase shows its error, leaves the buy dialog open and keeps the pass
				// free.
				Assert.True(view.IsVisible());
				Assert.Equal(BattlePassType.kBattlePass_Free, Doc.Type);

				Reply(server, BuyPass, new BattlePassBuyPassRes { error_code = ErrorCode.ERR_SUCCESS });
				// The success reply makes the client ask for the info again, and this reply turns
				// the pass gold.
				Reply(server, Info, InfoRes(3u, 30u, BattlePassType.kBattlePass_Gold));
				ui.m_BtnL.gameObject.SendMessage("OnClick");
				Assert.Equal("Buy the gold pass for [icon=904]680?", modal.m_Text.GetText());
				modal.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => Doc.Type == BattlePassType.kBattlePass_Gold));
				// Success closes the buy dialog, and the gold column's lock disappears.
				Assert.False(view.IsVisible());
				Assert.False(GameStart.Shown(Doc.BookHandler.transform, "Right/middle/leftbook/book2/lock"));
			}
		}

		[Fact]
		public void BuyingLevelsCostsTokensPerLevelAndTheReplyShowsTheNewLevel()
		{
			using (GameServer.GameServer server = Online())
			{
				Transform book = OpenBook(server);
				BattlePassLevelUpView view = DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour>.singleton;
				// Without tokens the counter reaches no level, and buying then sends nothing.
				GameStart.Click(book, "Right/Top/AddBtn");
				BattlePassLevelUpBehaviour ui = view.uiBehaviour;
				Transform counter = ui.m_ProcedurePrice.gameObject.transform.parent.Find("NumberOperate");
				// With no tokens the counter shows 0.
				Assert.Equal("0", GameStart.Text(counter, "Count"));
				// Buying at a count of 0 sends nothing; the single BuyLevel frame found later
				// confirms it.
				ui.m_BuyButton.gameObject.SendMessage("OnClick");
				ui.m_CloseButton.gameObject.SendMessage("OnClick");
				Assert.False(view.IsVisible());

				// This gives the player 25 of item 901, the token the level price is paid in.
				GameStart.AddItems(server, GameStart.Item(1UL, 901, 25));
				GameStart.Click(book, "Right/Top/AddBtn");
				Assert.True(view.IsVisible());
				// The counter starts at one level, so the total equals the unit price of 10.
				Assert.Equal(new[] { "10", "10" }, new[] { ui.m_UnitPrice.GetText(), ui.m_TotalPrice.GetText() });
				// 25 tokens at 10 a level buy 2 levels, and 2 are left to level 5: the counter stops at 2.
				GameStart.Click(counter, "Add");
				GameStart.Click(counter, "Add");
				Assert.Equal(new[] { "2", "20" }, new[] { GameStart.Text(counter, "Count"), ui.m_TotalPrice.GetText() });

				Reply(server, BuyLevel, new BattlePassBuyLevelRes { error_code = ErrorCode.ERR_SUCCESS });
				Reply(server, Info, InfoRes(5u, 0u, BattlePassType.kBattlePass_Free));
				ui.m_BuyButton.gameObject.SendMessage("OnClick");
				// The request carries the level to reach, 3 + 2.
				Assert.Equal(5u, GameStart.Sent<BattlePassBuyLevelArg>(server, BuyLevel).level);
				// Exactly one BuyLevel frame arrives, so the buy at count 0 sent nothing.
				Assert.Single(server.Received, f => f.Type == BuyLevel);
				Assert.True(GameStart.FramesUntil(() => GameStart.Text(book, "Right/Top/lv_num") == "5"));
				Assert.False(view.IsVisible());
				GameStart.Click(book, "Right/Top/AddBtn");
				// At level 5, the track's maximum, the add button shows a tip instead of opening
				// the dialog.
				Assert.Equal("The pass is at its highest level", GameStart.TipText);
				Assert.False(view.IsVisible());
			}
		}

		[Fact]
		public void TrackPairsEachLevelsFreeAndGoldRewardsAndLocksThemByLevelPassAndTakenRewards()
		{
			BattlePassTests.Offline();
			// With no server, the info reply is fed straight to the document.
			Doc.OnGetBookInfo(InfoRes(3u, 30u, BattlePassType.kBattlePass_Free, 1u));
			// Levels 1..5 of season 1, free then gold; level 2 has no gold reward and level 4 no free one.
			Assert.Equal(new[] { "1F1", "1G2", "2F3", "2G0", "3F4", "3G5", "4F0", "4G6", "5F7", "5G8" }, Doc.TargetBookList.Select(b => b.level + (b.type == BattlePassType.kBattlePass_Free ? "F" : "G") + b.Id));
			// The track tops out at level 5, and the season has 2 weeks.
			Assert.Equal(new object[] { 5u, 2u }, new object[] { Doc.MaxLevel, Doc.MaxWeek });
			// Each level points at the nearest big reward above it: levels 3 and 5 have one.
			Assert.Equal(new[] { 2, 2, 4, 4, 4 }, Doc.BigRewardIndexList);
			// On the free pass: free rewards up to level 3 unlocked, 1 taken; no gold reward unlocked.
			Assert.Equal(new[] { 3u, 4u }, Doc.TargetBookList.Where(b => b.canget).Select(b => b.Id));
			Assert.True(Doc.TargetBookList.Where(b => b.type == BattlePassType.kBattlePass_Gold).All(b => b.islock));
			Assert.True(Doc.BookRedPoint);
			Assert.True(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_BattlePass));

			Doc.OnGetBookInfo(InfoRes(3u, 30u, BattlePassType.kBattlePass_Gold, 3u, 4u));
			// On gold, the unlocked gold rewards are 2 and 5, because level 2's gold id is 0.
			// Reward 1 stays taken although this reply lists only 3 and 4, so taken ids add up
			// within a season.
			Assert.Equal(new[] { 2u, 5u }, Doc.TargetBookList.Where(b => b.canget).Select(b => b.Id));
			Doc.OnGetBookInfo(InfoRes(3u, 30u, BattlePassType.kBattlePass_Gold, 2u, 5u));
			// With every unlocked reward now taken, both the book red point and the system red
			// point turn off.
			Assert.False(Doc.BookRedPoint);
			Assert.False(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_BattlePass));

			// A new season builds its own track and forgets the rewards taken in the last one.
			BattlePassInfoRes next = InfoRes(1u, 0u, BattlePassType.kBattlePass_Free);
			next.season_id = 2u;
			Doc.OnGetBookInfo(next);
			// Season 2's track has one level: a free reward 9 and no gold reward.
			Assert.Equal(new[] { "1F9", "1G0" }, Doc.TargetBookList.Select(b => b.level + (b.type == BattlePassType.kBattlePass_Free ? "F" : "G") + b.Id));
			Assert.Equal("Second Season Outfit", Doc.BattlePassDisplayList.Single().DisplayName);
		}

		[Fact]
		public void InfoErrorsAreSilentForBackgroundAsksAndAnAskOnlyReplyOpensThePassWhileAWeekIsOpen()
		{
			using (GameServer.GameServer server = Online())
			{
				// Entering the hall asks for the info and the three task lists in the background.
				Reply(server, Info, new BattlePassInfoRes { error_code = ErrorCode.ERR_SYS_NOTOPEN });
				Reply(server, Task, new BattlePassTaskRes { error_code = ErrorCode.ERR_FAILED });
				Reply(server, Task, new BattlePassTaskRes { error_code = ErrorCode.ERR_SYS_NOTOPEN });
				Reply(server, Task, TaskRes(11u, 1u, 10u));
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				// Exp 40 comes from the third, successful task reply.
				Assert.True(GameStart.FramesUntil(() => Doc.Exp == 40u));
				Assert.Equal(new uint[] { 1u, 2u, 3u }, server.Received.Where(f => f.Type == Task).Select(f => GameStart.Message<BattlePassTaskArg>(f.Data).type));
				// None of the background errors showed a tip.
				Assert.Null(GameStart.TipText);

				// After an explicit fetch with these arguments, the same info errors show their
				// tips.
				Doc.FetchBookInfo(false, false, false);
				Doc.OnGetBookInfo(new BattlePassInfoRes { error_code = ErrorCode.ERR_SYS_NOTOPEN });
				Assert.Equal("The battle pass is not open yet", GameStart.TipText);
				Doc.OnGetBookInfo(new BattlePassInfoRes { error_code = ErrorCode.ERR_FAILED });
				Assert.Equal("Operation failed", GameStart.TipText);

				GameStart.HideTip();
				Doc.AgainReqInfo();
				// After AgainReqInfo, a reply with week 0 shows the not-open tip and leaves the
				// dialog shut.
				Doc.OnGetBookInfo(new BattlePassInfoRes { week = 0u, level = 9u, season_id = 1u });
				Assert.Equal("The battle pass is not open yet", GameStart.TipText);
				Assert.False(Dlg.IsVisible());
				// Week 2 is open, so this reply opens the dialog.
				Doc.OnGetBookInfo(new BattlePassInfoRes { week = 2u, exp = 70u, level = 9u, season_id = 1u });
				Assert.True(Dlg.IsVisible());
				// Asking only keeps exp and week; level and season wait for the full reply.
				Assert.Equal(new object[] { 70u, 2u, 0u, 0u }, new object[] { Doc.Exp, Doc.OpenWeek, Doc.Level, Doc.Season });
			}
		}

		[Fact]
		public void TaskRepliesKeepOnlyTabledTasksAndSetDailyProgressAndRedPointsByType()
		{
			BattlePassTests.Offline();
			// The triples are task 3 (status 0), task 1 (status 2), task 99 (status 1) and task 2
			// (status 1).
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 1u }, TaskRes(3u, 0u, 0u, 1u, 2u, 1u, 99u, 1u, 0u, 2u, 1u, 2u));
			// Task 99 has no row; the list is in task order; one of three daily tasks is left out of the count.
			Assert.Equal(new[] { 1u, 2u, 3u }, Doc.TargetTaskList.Select(t => t.Id));
			// The red point is on because task 2 has status 1.
			Assert.Equal(new object[] { "(Completed)", true }, new object[] { Doc.currDailyProgress, Doc.DailyTaskRedPoint });
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 1u }, TaskRes(1u, 0u, 0u, 2u, 0u, 1u, 3u, 1u, 0u));
			// Task 3, now with status 1, keeps the red point on, and progress reads one of two.
			Assert.Equal(new object[] { "(1/2)", true }, new object[] { Doc.currDailyProgress, Doc.DailyTaskRedPoint });

			// A season task counts for the red point only once its week has opened.
			Doc.OpenWeek = 1u;
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 3u }, TaskRes(12u, 1u, 20u));
			Assert.False(Doc.SeasonTaskRedPoint);
			Doc.OpenWeek = 2u;
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 3u }, TaskRes(12u, 1u, 20u));
			Assert.True(Doc.SeasonTaskRedPoint);

			GameStart.HideTip();
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 2u }, new BattlePassTaskRes { error_code = ErrorCode.ERR_INVALID_REQUEST });
			// An ERR_INVALID_REQUEST task reply shows no tip.
			Assert.Null(GameStart.TipText);
			Doc.OnGetTaskInfo(new BattlePassTaskArg { type = 2u }, new BattlePassTaskRes { error_code = ErrorCode.ERR_FAILED });
			Assert.Equal("Operation failed", GameStart.TipText);
			// Failed replies keep the list of the last successful reply, which held only task 12.
			Assert.Equal(new[] { 12u }, Doc.TargetTaskList.Select(t => t.Id));
		}

		[Fact]
		public void AnUnfinishedTasksLinkOpensItsSystemOrTellsTheLevelItOpensAt()
		{
			using (GameServer.GameServer server = Online())
			{
				OpenBook(server);
				Transform tasks = Doc.TaskHandler.transform.Find("Right/ScrollView/WrapContent");
				Reply(server, Task, TaskRes(1u, 0u, 0u, 2u, 0u, 1u));
				ClickTab(BattlePassEnum.Task);
				Transform[] rows = { GameStart.Row(tasks, 0), GameStart.Row(tasks, 1) };
				// Task 1's link shows "Not done yet".
				Assert.Equal("Not done yet", GameStart.Text(rows[0], "LinkTo"));
				// Task 2 links to system 6, which opens at level 30.
				GameStart.LevelChange(server, 12u);
				GameStart.Click(rows[1], "LinkTo");
				Assert.Equal("Opens at level 30", GameStart.TipText);
				GameStart.HideTip();
				GameStart.Click(rows[0], "LinkTo");
				// Clicking task 1's link shows no tip.
				Assert.Null(GameStart.TipText);
			}
		}

		[Fact]
		public void FailedClaimOrPurchaseRepliesShowTheirErrorAndAskForNothingMore()
		{
			using (GameServer.GameServer server = Online())
			{
				OpenBook(server);
				// Info requests are counted here, so that any request sent later would show in the
				// count.
				int infos = server.Received.Count(f => f.Type == Info);
				Reply(server, TakeReward, new BattlePassTakeRewardRes { error_code = ErrorCode.ERR_FAILED });
				Doc.FetchBookReward(3u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				GameStart.HideTip();
				Reply(server, BuyLevel, new BattlePassBuyLevelRes { error_code = ErrorCode.ERR_FAILED });
				Doc.BuyLevel(1u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				GameStart.HideTip();
				Reply(server, TakeTaskReward, new BattlePassTakeTaskRewardRes { error_code = ErrorCode.ERR_FAILED });
				Doc.ReqTaskReward(2u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				// A success would have asked for the info or the task list again.
				Assert.Equal(infos, server.Received.Count(f => f.Type == Info));
				Assert.DoesNotContain(server.Received, f => f.Type == Task);
				// The failed level purchase leaves the level at 3.
				Assert.Equal(3u, Doc.Level);
			}
		}
	}
}
