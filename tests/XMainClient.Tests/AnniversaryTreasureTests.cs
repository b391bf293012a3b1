/*
 * Exercises the anniversary treasure hunt through its views and a local game server. It covers
 * opening the main view from an info reply, the record and rank tabs, one- and five-fold hunts
 * with the chest and reward panels, the pay view, stock and refresh pushes, and error replies.
 * Open queues the info reply, unloads the shared view and shows it. Most tests then wait for four
 * prize slots before acting, since the slots are built only after the reply arrives. Slot finds a
 * prize's slot by its id. The expected names, icons and prices come from the game's tables.
 */
using System.Collections.Generic;
using PlatformSDK;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class AnniversaryTreasureTests
	{
		/// <summary>
		/// Message types for the info, record, hunt and rank requests, used to queue replies and to
		/// wait for what the client sent.
		/// </summary>
		private const uint Info = 41031u;
		private const uint Record = 33207u;
		private const uint Hunt = 60798u;
		private const uint Rank = 39913u;

		private static XAnniversaryTreasureDocument Doc
		{
			get { return XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID); }
		}

		/// <summary>
		/// Arguments come in id and used pairs and must be of even length. For example Line(1u, 0u,
		/// 2u, 0u) gives prizes 1 and 2, each used 0.
		/// </summary>
		private static TreasuresLines Line(params uint[] idAndUsed)
		{
			TreasuresLines line = new TreasuresLines();
			for (int i = 0; i < idAndUsed.Length; i += 2)
			{
				line.line.Add(new TreasuresItemBrief { id = idAndUsed[i], used = idAndUsed[i + 1] });
			}
			return line;
		}

		/// <summary>
		/// Count 600 and two lines of two prizes give ids 1 to 4, the four slots the tests wait
		/// for.
		/// </summary>
		private static byte[] InfoReply()
		{
			GetTreasuresInfoRes res = new GetTreasuresInfoRes { data = new TreasuresInfo { count = 600u } };
			res.data.reward.Add(Line(1u, 0u, 2u, 0u));
			res.data.reward.Add(Line(3u, 0u, 4u, 0u));
			return GameStart.Bytes(res);
		}

		private static RankData Row(string name, uint rank, uint flowers)
		{
			return new RankData { RoleName = name, Rank = rank, flowercount = flowers };
		}

		// The view as it is first opened in this game (its dialog is kept from an earlier start).
		private static XAnniversaryTreasureView Open(GameServer.GameServer server)
		{
			server.QueueReply(Info, InfoReply());
			XAnniversaryTreasureView view = DlgBase<XAnniversaryTreasureView, XAnniversaryTreasureBehaviour>.singleton;
			view.UnLoad();
			view.SetVisible(true, true);
			return view;
		}

		/// <summary>
		/// The slot is the parent of the label at the id's index in m_labelid, so the id must be
		/// one of the shown prizes.
		/// </summary>
		private static Transform Slot(XAnniversaryTreasureView view, int id)
		{
			return view.m_labellist[view.m_labelid.IndexOf(id)].gameObject.transform.parent;
		}

		/// <summary>
		/// Only active children whose names start with the prefix are kept, which leaves out hidden
		/// template entries.
		/// </summary>
		private static List<Transform> Shown(Transform parent, string name)
		{
			List<Transform> shown = new List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				if (child.gameObject.activeSelf && child.gameObject.name.StartsWith(name))
				{
					shown.Add(child);
				}
			}
			return shown;
		}

		[Fact]
		public void OpeningTheViewShowsPrizesAndRecordsAndTheRankTabShowsRanks()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GetTreasuresRecordRes records = new GetTreasuresRecordRes();
				records.record.Add(new TreasRcd { rolename = "Ann", itemid = 101u, itemcount = 2u });
				records.record.Add(new TreasRcd { rolename = "Bob", itemid = 701u, itemcount = 1u, isprize = true });
				// Queued before opening, because opening also sends the record query, with op 1.
				server.QueueReply(Record, GameStart.Bytes(records));
				XAnniversaryTreasureView view = Open(server);
				XAnniversaryTreasureBehaviour ui = view.uiBehaviour;

				Assert.NotNull(server.WaitFor(Info, 5000));
				Assert.Equal(1u, GameStart.Message<GetTreasuresRecordArg>(server.WaitFor(Record, 5000).Data).op);
				Transform recordList = ui.m_RecordWrapContent.gameObject.transform;
				Transform[] recordRows = { GameStart.Row(recordList, 0), GameStart.Row(recordList, 1) };
				Assert.Equal(4, view.m_labellist.Count);
				Assert.Equal("0/5", GameStart.Label(Slot(view, 1), "Times"));
				Assert.Equal("icon_box", GameStart.Sprite(Slot(view, 3), "Icon"));
				Assert.Equal("600", ui.m_NowNumLabel.GetText());
				Assert.Equal(0.3f, ui.m_NumProgress.value, 3);
				// The prize record arrived second but is shown first.
				Assert.Equal("Bob found a grand prize", GameStart.Label(recordRows[0], "Name"));
				Assert.Equal("Ann found", GameStart.Label(recordRows[1], "Name"));
				Assert.Equal(2, recordList.childCount);

				ClientQueryRankListRes ranks = new ClientQueryRankListRes { RankType = (uint)RankeType.TreasureTodayRank, RankList = new RankList(), RoleRankData = Row("Me", 1u, 20u) };
				ranks.RankList.RankData.Add(Row("Cid", 0u, 30u));
				ranks.RankList.RankData.Add(Row("Me", 1u, 20u));
				server.QueueReply(Rank, GameStart.Bytes(ranks));
				// Tab 3 asks for today's rank list. Showing it hides the record rows.
				ui.m_Tab3.gameObject.SendMessage("OnClick");
				Assert.Equal((uint)RankeType.TreasureTodayRank, GameStart.Message<ClientQueryRankListArg>(server.WaitFor(Rank, 5000).Data).RankType);
				Transform[] rankRows = { GameStart.Row(ui.m_RankWrapContent.gameObject.transform, 0), GameStart.Row(ui.m_RankWrapContent.gameObject.transform, 1) };
				Assert.False(recordRows[0].gameObject.activeSelf);
				Assert.Equal("Cid", GameStart.Label(rankRows[0], "Name"));
				// Rank 0 shows sprite N1 and rank 1 shows N2, so the sprite is N followed by rank
				// plus one.
				Assert.Equal("N1", GameStart.Sprite(rankRows[0], "Rank"));
				Assert.Equal("icon_relic", GameStart.Sprite(rankRows[0], "Items/ItemTpl/Icon"));
				Assert.Equal("icon_box", GameStart.Sprite(rankRows[1], "Items/ItemTpl/Icon"));
				Assert.Equal("Me", GameStart.Label(ui.m_MyRankPanel, "Name"));
				Assert.Equal("20", GameStart.Label(ui.m_MyRankPanel, "Times"));
				Assert.Equal("N2", GameStart.Sprite(ui.m_MyRankPanel, "Rank"));
			}
		}

		[Fact]
		public void OpeningOneChestShowsTheChestOfTheReplyAndThePayViewListsItsEntries()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnniversaryTreasureView view = Open(server);
				XAnniversaryTreasureChestView chest = DlgBase<XAnniversaryTreasureChestView, XAnniversaryTreasureChestBehaviour>.singleton;
				// Closing the chest first means the later wait for it to show is answered by this
				// hunt.
				chest.SetVisible(false, true);
				Assert.True(GameStart.FramesUntil(() => view.m_labellist.Count == 4));
				TreasureHuntOperRes res = new TreasureHuntOperRes { itemid = 801u, itemcount = 3u, id = { 2u }, isprize = { false } };
				server.QueueReply(Hunt, GameStart.Bytes(res));
				view.uiBehaviour.m_BtnOpenOne.gameObject.SendMessage("OnClick");
				// Opening one prize sends op 1; opening five sends op 2.
				Assert.Equal(1u, GameStart.Message<TreasureHuntOperArg>(server.WaitFor(Hunt, 5000).Data).op);
				Assert.True(GameStart.FramesUntil(() => chest.IsVisible()));
				Assert.Equal("3", chest.uiBehaviour.m_Num.GetText());
				// One non-prize result lights Fx1 on its slot and shows the chest with count 3,
				// while the reward panel stays hidden.
				Assert.True(Slot(view, 2).Find("Fx1").gameObject.activeSelf);
				Assert.False(view.m_rewardhandler.IsVisible());

				XAnniversaryTreasurePayView pay = DlgBase<XAnniversaryTreasurePayView, XAnniversaryTreasurePayBeHaviour>.singleton;
				pay.SetVisible(true, true);
				List<Transform> entries = Shown(pay.uiBehaviour.m_RechargeItemList.gameObject.transform, "TplDiamond(Clone)");
				Assert.Equal(2, entries.Count);
				Assert.Equal("$0.99", GameStart.Label(entries[0], "Price"));
				Assert.Equal("x5", GameStart.Label(entries[1], "Num"));
				// Clicking the second entry places an order with key key_5 and price 30.
				entries[1].gameObject.SendMessage("OnClick");
				List<PaymentOrder> payments = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.Payments;
				Assert.Equal(30, payments[payments.Count - 1].Price);
				Assert.Equal("key_5", payments[payments.Count - 1].ParamID);
				pay.SetVisible(false, true);
			}
		}

		[Fact]
		public void FiveFoldOpenListsTheResultsWithTheirItemsAndThenTheChest()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnniversaryTreasureView view = Open(server);
				XAnniversaryTreasureChestView chest = DlgBase<XAnniversaryTreasureChestView, XAnniversaryTreasureChestBehaviour>.singleton;
				chest.SetVisible(false, true);
				Assert.True(GameStart.FramesUntil(() => view.m_labellist.Count == 4));
				TreasureHuntOperRes res = new TreasureHuntOperRes { itemid = 801u, itemcount = 1u, id = { 1u, 3u }, isprize = { false, true } };
				server.QueueReply(Hunt, GameStart.Bytes(res));
				view.uiBehaviour.m_BtnOpenFive.gameObject.SendMessage("OnClick");
				Assert.Equal(2u, GameStart.Message<TreasureHuntOperArg>(server.WaitFor(Hunt, 5000).Data).op);
				// After a five-fold open the reward panel shows first and the chest only later.
				Assert.True(GameStart.FramesUntil(() => view.m_rewardhandler.IsVisible()));
				Transform frame = view.m_rewardhandler.transform.Find("Bg/ResultFrame");
				Assert.Equal("Open five more", GameStart.Label(frame, "OkButton/Label"));
				Assert.True(frame.Find("Name1").gameObject.activeSelf);
				Assert.False(chest.IsVisible());

				Assert.True(GameStart.FramesUntil(() => chest.IsVisible()));
				List<Transform> results = Shown(frame, "ResultTpl(Clone)");
				Assert.Equal(2, results.Count);
				Assert.Equal("icon_potion", GameStart.Sprite(results[0], "ItemTpl/Icon"));
				Assert.Equal("2", GameStart.Label(results[0], "ItemTpl/Num"));
				Assert.Equal("icon_box", GameStart.Sprite(results[1], "ItemTpl/Icon"));
				// The prize result, id 3, is scaled to 1.3. Once the chest shows, isChest is
				// false.
				Assert.Equal(1.3f, results[1].localScale.x);
				Assert.Equal("1", chest.uiBehaviour.m_Num.GetText());
				Assert.False(Doc.isChest);
			}
		}

		[Fact]
		public void StockPushCountsWhatIsLeftAndARefreshPushOnlyAsksAgain()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnniversaryTreasureView view = Open(server);
				Assert.True(GameStart.FramesUntil(() => view.m_labellist.Count == 4));
				TreasuresInfoNtf ntf = new TreasuresInfoNtf { count = 1200u, resttime = 3601u };
				ntf.reward.Add(Line(1u, 5u, 2u, 3u));
				server.Push(new PtcM2C_TreasuresInfoNtf().GetProtoType(), GameStart.Bytes(ntf));
				// After the push, slot 2 with 3 used reads 7/10 and slot 1 with 5 used reads 0/5,
				// showing what is left over the total.
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(Slot(view, 2), "Times") == "7/10"));
				Assert.Equal("0/5", GameStart.Label(Slot(view, 1), "Times"));
				Assert.False(Slot(view, 1).Find("Fx").gameObject.activeSelf);
				Assert.Equal("1200", view.uiBehaviour.m_NowNumLabel.GetText());
				// resttime 3601 seconds is 1 hour, 0 minutes and 1 second. Only the leading
				// "01:00:0" is checked, since the last digit may already have changed.
				Assert.StartsWith("01:00:0", view.uiBehaviour.m_ResetTimeLabel.GetText());

				// A refresh push only sends the info request again. The labels stay unchanged and
				// LeftTime keeps the 3601 from the earlier push.
				TreasuresInfoNtf refresh = new TreasuresInfoNtf { isrefresh = true };
				refresh.reward.Add(Line(2u, 0u));
				server.Push(new PtcM2C_TreasuresInfoNtf().GetProtoType(), GameStart.Bytes(refresh));
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == Info).Count == 2));
				Assert.Equal("7/10", GameStart.Label(Slot(view, 2), "Times"));
				Assert.Equal(3601u, Doc.LeftTime);
			}
		}

		[Fact]
		public void HuntErrorsTipAndAPrizeOfOneOpenOpensTheRewardPanel()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnniversaryTreasureView view = Open(server);
				Assert.True(GameStart.FramesUntil(() => view.m_labellist.Count == 4));
				GameStart.HideTip();
				// A hunt without enough keys shows its own tip and opens the item access dialog
				// for the needed item.
				server.QueueReply(Hunt, GameStart.Bytes(new TreasureHuntOperRes { error = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				Doc.TreasureHuntOper(1u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Not enough treasure keys", GameStart.TipText);
				ItemAccessDlg access = DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton;
				Assert.True(access.IsVisible());
				Assert.Equal("Lucky Box", access.uiBehaviour.m_Name.GetText());

				GameStart.HideTip();
				server.QueueReply(Hunt, GameStart.Bytes(new TreasureHuntOperRes { error = ErrorCode.ERR_FAILED }));
				Doc.TreasureHuntOper(2u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.False(Doc.ShowRewardItem);

				// A one-fold open that finds a prize sets ShowRewardItem and opens the reward
				// panel with an "OK" button. The empty reply that follows clears the flag.
				server.QueueReply(Hunt, GameStart.Bytes(new TreasureHuntOperRes { id = { 4u }, isprize = { true } }));
				Doc.TreasureHuntOper(1u);
				Assert.True(GameStart.FramesUntil(() => view.m_rewardhandler.IsVisible()));
				Assert.Equal("OK", GameStart.Label(view.m_rewardhandler.transform, "Bg/ResultFrame/OkButton/Label"));
				Assert.True(Doc.ShowRewardItem);

				server.QueueReply(Hunt, GameStart.Bytes(new TreasureHuntOperRes()));
				Doc.TreasureHuntOper(1u);
				Assert.True(GameStart.FramesUntil(() => !Doc.ShowRewardItem));
			}
		}

		[Fact]
		public void RankAndRecordRepliesFillTheListOfTheirKindAndRankRewardsCoverTheirRange()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAnniversaryTreasureView view = Open(server);
				Assert.True(GameStart.FramesUntil(() => view.m_labellist.Count == 4));
				// A total rank reply fills only TotalRanklist. With no RoleRankData, MyRankInfo
				// stays null and the OutOfRange mark is shown.
				ClientQueryRankListRes ranks = new ClientQueryRankListRes { RankType = (uint)RankeType.TreasureTotalRank, RankList = new RankList() };
				ranks.RankList.RankData.Add(Row("Cid", 0u, 30u));
				server.QueueReply(Rank, GameStart.Bytes(ranks));
				view.uiBehaviour.m_Tab4.gameObject.SendMessage("OnClick");
				Assert.Equal((uint)RankeType.TreasureTotalRank, GameStart.Message<ClientQueryRankListArg>(server.WaitFor(Rank, 5000).Data).RankType);
				Assert.True(GameStart.FramesUntil(() => Doc.TotalRanklist.Count == 1));
				Assert.Empty(Doc.TodayRanklist);
				Assert.Null(Doc.MyRankInfo);
				Assert.True(view.uiBehaviour.m_MyRankPanel.Find("OutOfRange").gameObject.activeSelf);

				GetTreasuresRecordRes records = new GetTreasuresRecordRes();
				records.record.Add(new TreasRcd { rolename = "Ann", itemid = 101u, itemcount = 2u });
				records.record.Add(new TreasRcd { rolename = "Bob", itemid = 701u, itemcount = 1u, isprize = true });
				server.QueueReply(Record, GameStart.Bytes(records));
				// On tab 2 both records, prize or not, go to BigRecordlist with the prize first,
				// and Recordlist stays empty.
				view.uiBehaviour.m_Tab2.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => Doc.BigRecordlist.Count == 2));
				Assert.Equal("Bob", Doc.BigRecordlist[0].name);
				Assert.Empty(Doc.Recordlist);

				GameStart.HideTip();
				// A failed record reply shows a tip and leaves the earlier list untouched.
				server.QueueReply(Record, GameStart.Bytes(new GetTreasuresRecordRes { error = ErrorCode.ERR_FAILED }));
				view.QueryReward(1);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal(2, Doc.BigRecordlist.Count);

				// Reward rows cover rank ranges: in list 1, rank 1 gives item 701, rank 3 gives
				// 801 and rank 4 gives none; in list 2, rank 10 gives 801.
				Assert.Equal(701u, Doc.GetTreasueRankReward(1, 1).reward[0, 0]);
				Assert.Equal(801u, Doc.GetTreasueRankReward(1, 3).reward[0, 0]);
				Assert.Null(Doc.GetTreasueRankReward(1, 4));
				Assert.Equal(801u, Doc.GetTreasueRankReward(2, 10).reward[0, 0]);
			}
		}
	}
}
