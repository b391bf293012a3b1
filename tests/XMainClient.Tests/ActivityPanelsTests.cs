/*
 * Drives three activity panels through their UI against a local game server: the Thanksgiving
 * dialog, the weekly login handler and the super-risk surprise box. The tests check labels and
 * visibility, the requests that buttons send, and the payments they place. Each reply is queued
 * with QueueReply before the action that sends its request, because showing a panel or clicking
 * sends the request at once. The UI applies answers on later frames, so checks wait with
 * FramesUntil. Expected texts such as "First day" or "Dragon Chest" come from the game's tables
 * and strings, not from this file.
 */
using System.Collections.Generic;
using System.Threading;
using PlatformSDK;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class ActivityPanelsTests
	{
		/// <summary>
		/// Message type numbers, used as the Type of queued replies and to find received frames.
		/// </summary>
		private const uint AYiXia = 41421u;
		private const uint WeekLoginInfo = 8812u;
		private const uint WeekLoginReward = 6114u;
		private const uint RiskBuyRequest = 42935u;
		private const uint RefreshRiskChest = 60082u;

		/// <summary>
		/// A singleton shared by every test in the process, so tests that open it close it again
		/// with SetVisible(false, true).
		/// </summary>
		private static ThanksgivingDlg Thanks
		{
			get { return DlgBase<ThanksgivingDlg, ThanksgivingBehaviour>.singleton; }
		}

		// Opens the dialog; its show asks for the state, answered with the reply given.
		private static ThanksgivingDlg OpenThanks(GameServer.GameServer server, AYiXiaRequestRes res)
		{
			// Queued before showing, because showing the dialog sends the state request with
			// request 1; the claim click later sends request 2.
			server.QueueReply(AYiXia, GameStart.Bytes(res));
			Thanks.SetVisible(true, true);
			Assert.Equal(1u, GameStart.Message<AYiXiaRequestArg>(server.WaitFor(AYiXia, 5000).Data).request);
			// The bar label reads satiety + "/100", for example "40/100" for satiety 40. Waiting
			// for it means the reply has been applied.
			Assert.True(GameStart.FramesUntil(() => Thanks.uiBehaviour.m_ProgBarNum.GetText() == res.satiety + "/100"));
			return Thanks;
		}

		/// <summary>
		/// EnsureCreate fills the null handler on a new GameObject. The wait ends only when the
		/// document holds one entry per task given, so callers can read cards at once.
		/// </summary>
		private static WeeklyLoginRewardHandler OpenWeekLogin(GameServer.GameServer server, params WeekLoginTask[] tasks)
		{
			WeeklyLoginRewardHandler handler = null;
			DlgHandlerBase.EnsureCreate(ref handler, new GameObject("OperatingActivityDlg"), null, false);
			GetSpWeekLoginInfoRes res = new GetSpWeekLoginInfoRes();
			res.weeklogin.AddRange(tasks);
			server.QueueReply(WeekLoginInfo, GameStart.Bytes(res));
			handler.SetVisible(true);
			Assert.NotNull(server.WaitFor(WeekLoginInfo, 5000));
			Assert.True(GameStart.FramesUntil(() => XOperatingActivityDocument.Doc.GetWeeklyLoginData() != null && XOperatingActivityDocument.Doc.GetWeeklyLoginData().Count == tasks.Length));
			return handler;
		}

		/// <summary>
		/// Every item gets count 2. The title key is "WeekLogin_Day" + id, which the card shows as
		/// text from the string table, for example id 1 as "First day".
		/// </summary>
		private static WeekLoginTask Task(uint id, WeekLoginType state, params uint[] items)
		{
			WeekLoginTask task = new WeekLoginTask { taskid = id, state = (uint)state, title = "WeekLogin_Day" + id, begindate = 1700000000u, enddate = 1700600000u };
			foreach (uint item in items)
			{
				task.items.Add(new ItemRecord { itemID = item, itemCount = 2u });
			}
			return task;
		}

		/// <summary>
		/// Only active children of ItemList are counted, in child order, so hidden entries do not
		/// shift the indexes used by tests.
		/// </summary>
		private static List<Transform> Cards(WeeklyLoginRewardHandler handler)
		{
			List<Transform> cards = new List<Transform>();
			Transform root = handler.PanelObject.transform.Find("ItemList");
			for (int i = 0; i < root.childCount; i++)
			{
				if (root.GetChild(i).gameObject.activeSelf)
				{
					cards.Add(root.GetChild(i));
				}
			}
			return cards;
		}

		/// <summary>
		/// Builds a fresh handler from the prefab each call and shows the given chest without
		/// contacting the server.
		/// </summary>
		private static SuperriskSurpriseBoxHandler OpenBox(int chestId)
		{
			SuperriskSurpriseBoxHandler box = null;
			DlgHandlerBase.EnsureCreate(ref box, XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("GameSystem/SuperRisk/SurpriseBox"), null, false);
			box.SetDataAndRefresh(chestId, false);
			return box;
		}

		[Fact]
		public void PanelsOpenWithTheStateOfTheirReplyAndTables()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				ThanksgivingDlg dlg = OpenThanks(server, new AYiXiaRequestRes { reward = 1u, purchtimes = 1u, satiety = 40u });
				Assert.Equal("Claim", dlg.uiBehaviour.m_RightgetbtnLabel.GetText());
				// Satiety 40 of 100 puts the bar at 0.4.
				Assert.Equal(0.4f, dlg.uiBehaviour.m_ProgBar.value, 3);
				// With reward 1 the first icon shows its ylq child and the second does not.
				Assert.True(dlg.uiBehaviour.m_rightGird.Find("icon1/ylq").gameObject.activeSelf);
				Assert.False(dlg.uiBehaviour.m_rightGird.Find("icon2/ylq").gameObject.activeSelf);
				Assert.Equal(1, dlg.HAVGET);
				dlg.SetVisible(false, true);

				WeeklyLoginRewardHandler week = OpenWeekLogin(server, Task(1u, WeekLoginType.WEEKLOGIN_CANGET, 101u, 904u), Task(2u, WeekLoginType.WEEKLOGIN_ALREADYGET, 2101u));
				List<Transform> cards = Cards(week);
				Assert.Equal(2, cards.Count);
				Assert.Equal("First day", GameStart.Label(cards[0], "title"));
				Assert.True(cards[0].Find("Btn_lingqu").gameObject.activeSelf);
				Assert.Equal("Claimed", GameStart.Label(cards[1], "status/status_name"));
				Assert.False(cards[1].Find("Btn_lingqu").gameObject.activeSelf);

				SuperriskSurpriseBoxHandler box = OpenBox(1);
				Transform panel = box.PanelObject.transform;
				Assert.Equal("Dragon Chest", GameStart.Label(panel, "Label"));
				Assert.Equal("30", GameStart.Label(panel, "PayNow"));
				Assert.Equal("60", GameStart.Label(panel, "PayOld"));
				Assert.Equal("10", GameStart.Label(panel, "BtPayRefresh/Pay"));
				Assert.Equal("Refreshes left: 3/3", GameStart.Label(panel, "RefreshNum"));
			}
		}

		[Fact]
		public void ButtonsSendTheirRequestsAndTheAnswersUpdateThePanels()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				ThanksgivingDlg dlg = OpenThanks(server, new AYiXiaRequestRes { reward = 1u, satiety = 100u });
				// Counting frames before the click lets the wait below detect the new request even
				// though the opening request has the same type.
				int before = server.Received.FindAll(f => f.Type == AYiXia).Count;
				server.QueueReply(AYiXia, GameStart.Bytes(new AYiXiaRequestRes { reward = 3u, satiety = 100u, isget = true }));
				dlg.uiBehaviour.m_Rightgetbtn.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == AYiXia).Count > before));
				Assert.Equal(2u, GameStart.Message<AYiXiaRequestArg>(server.Received.FindLast(f => f.Type == AYiXia).Data).request);
				Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.m_Result.gameObject.activeSelf));
				Assert.Equal("Dragon Pearl", GameStart.Label(dlg.uiBehaviour.m_Result, "ResultTpl/ItemTpl/Name"));
				// The reply with reward 3 and isget shows the result panel and turns the right
				// button's label into "Super claim".
				Assert.Equal("Super claim", dlg.uiBehaviour.m_RightgetbtnLabel.GetText());
				dlg.SetVisible(false, true);

				WeeklyLoginRewardHandler week = OpenWeekLogin(server, Task(7u, WeekLoginType.WEEKLOGIN_CANGET, 101u));
				server.QueueReply(WeekLoginReward, GameStart.Bytes(new GetSpWeekLoginRewardRes()));
				Cards(week)[0].Find("Btn_lingqu/Btn").gameObject.SendMessage("OnClick");
				// The claim button sends the task id of its card, 7 here.
				Assert.Equal(7u, GameStart.Message<GetSpWeekLoginRewardArg>(server.WaitFor(WeekLoginReward, 5000).Data).taskid);
				// The card is checked only after the state push for task 7 marks it claimed, and
				// then its button hides.
				server.Push(7205u, GameStart.Bytes(new SpActivityWeekLoginState { taskid = 7u, state = (uint)WeekLoginType.WEEKLOGIN_ALREADYGET }));
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(Cards(week)[0], "status/status_name") == "Claimed"));
				Assert.False(Cards(week)[0].Find("Btn_lingqu").gameObject.activeSelf);
			}
		}

		[Fact]
		public void SurpriseBoxShowsTheRefreshedChestAndClosesOnceBought()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The push sets the document's chest to 1 before the box opens.
				GameStart.Push(server, new PtcG2C_RiskBuyNtf(), new RiskBuyData { chestID = 1 }, () => XSuperRiskDocument.Doc.SurpriseChestID == 1);
				SuperriskSurpriseBoxHandler box = OpenBox(1);
				Transform panel = box.PanelObject.transform;
				// The refresh reply switches to chest 2. The label, the refreshes left (3/3 to
				// 2/3) and the refresh price (10 to 20) all update.
				server.QueueReply(RefreshRiskChest, GameStart.Bytes(new RefreshRiskChestRes { chestID = 2 }));
				GameStart.Click(panel, "BtPayRefresh");
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(panel, "Label") == "Pearl Chest"));
				Assert.Equal("Refreshes left: 2/3", GameStart.Label(panel, "RefreshNum"));
				Assert.Equal("20", GameStart.Label(panel, "BtPayRefresh/Pay"));

				// The buy button waits out the refresh button's cooldown.
				Thread.Sleep(600);
				GameStart.HideTip();
				// A failed buy sends the refreshed chest id 2, shows the failure tip and leaves
				// the box open.
				server.QueueReply(RiskBuyRequest, GameStart.Bytes(new RiskBuyRequestRes { errorcode = ErrorCode.ERR_FAILED }));
				GameStart.Click(panel, "BuyButton");
				Assert.Equal(2, GameStart.Message<RiskBuyRequestArg>(server.WaitFor(RiskBuyRequest, 5000).Data).chestID);
				GameStart.TipIs("Operation failed");
				Assert.True(box.IsVisible());
				Thread.Sleep(600);
				server.QueueReply(RiskBuyRequest, GameStart.Bytes(new RiskBuyRequestRes()));
				GameStart.Click(panel, "BuyButton");
				// A successful buy hides the box and resets the document's chest to 0.
				Assert.True(GameStart.FramesUntil(() => !box.IsVisible()));
				Assert.Equal(0, XSuperRiskDocument.Doc.SurpriseChestID);
			}
		}

		[Fact]
		public void ThanksgivingButtonsFollowPurchasesSatietyAndClaimedRewards()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The platform records each payment order here, so counting entries shows whether
				// a click placed an order.
				List<PaymentOrder> payments = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.Payments;
				ThanksgivingDlg dlg = OpenThanks(server, new AYiXiaRequestRes { purchtimes = 3u, satiety = 20u });
				int paid = payments.Count;
				// With purchtimes 3 the left button places no order, the progress bar shows and
				// the right button stays hidden.
				dlg.uiBehaviour.m_leftgetbtn.gameObject.SendMessage("OnClick");
				Assert.Equal(paid, payments.Count);
				Assert.True(dlg.uiBehaviour.m_ProgBar.gameObject.activeSelf);
				Assert.False(dlg.uiBehaviour.m_Rightgetbtn.gameObject.activeSelf);

				// Fed directly with purchtimes 2 and reward 3, the left button now places one
				// order: "ayixia_gift" at price 200.
				dlg.RefreshView(new AYiXiaRequestRes { reward = 3u, purchtimes = 2u, satiety = 20u, isget = true });
				dlg.uiBehaviour.m_leftgetbtn.gameObject.SendMessage("OnClick");
				Assert.Equal(paid + 1, payments.Count);
				Assert.Equal("ayixia_gift", payments[payments.Count - 1].ParamID);
				Assert.Equal(200, payments[payments.Count - 1].Price);
				// The right button shows and carries the reward, 3, as its ID. Clicking it asks
				// for confirmation in the modal dialog, which is closed before the test ends.
				Assert.True(dlg.uiBehaviour.m_Rightgetbtn.gameObject.activeSelf);
				Assert.Equal(3ul, dlg.uiBehaviour.m_Rightgetbtn.ID);
				dlg.uiBehaviour.m_Rightgetbtn.gameObject.SendMessage("OnClick");
				Assert.Equal("Spend 100 diamonds for a super claim?", DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.uiBehaviour.m_Text.GetText());
				XSingleton<UiUtility>.singleton.CloseModalDlg();
				dlg.SetVisible(false, true);
			}
		}

		[Fact]
		public void WeekLoginCardsShowTheirItemsAndTheStatesBeyondClaimable()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// State 0 is none of the named states. Its card still shows the claim button, but
				// clicking it sends no reward request.
				WeeklyLoginRewardHandler week = OpenWeekLogin(server, Task(1u, (WeekLoginType)0, 101u, 904u), Task(2u, WeekLoginType.WEEKLOGIN_OUTOFDATE));
				List<Transform> cards = Cards(week);
				// Of the two items given, only the Item1 slot is shown.
				Assert.True(cards[0].Find("Item1").gameObject.activeSelf);
				Assert.False(cards[0].Find("Item2").gameObject.activeSelf);
				Assert.True(cards[0].Find("Btn_lingqu").gameObject.activeSelf);
				int before = server.Received.FindAll(f => f.Type == WeekLoginReward).Count;
				cards[0].Find("Btn_lingqu/Btn").gameObject.SendMessage("OnClick");
				Assert.Equal(before, server.Received.FindAll(f => f.Type == WeekLoginReward).Count);
				Assert.Equal("Expired", GameStart.Label(cards[1], "status/status_name"));
				Assert.False(cards[1].Find("Btn_lingqu").gameObject.activeSelf);
			}
		}

		[Fact]
		public void SurpriseBoxHidesAZeroOldPriceAndKeepsTheLastChestForAnUnknownId()
		{
			// No server is started; the box reads only tables. Chest 2 has an old price of 0, so
			// PayOld is hidden.
			GameStart.Start();
			SuperriskSurpriseBoxHandler box = OpenBox(2);
			Transform panel = box.PanelObject.transform;
			Assert.False(panel.Find("PayOld").gameObject.activeSelf);
			// An id with no table row leaves the panel on the chest shown last.
			box.SetDataAndRefresh(99, false);
			Assert.Equal("Pearl Chest", GameStart.Label(panel, "Label"));
		}
	}
}
