/*
 * Drives the mall's gacha panel against a test server. Tests open the panel through Open, click
 * its controls by transform path, and read labels, sprites and pooled copies back. Every gacha
 * exchange uses the single request type QueryGacha, so each reply is queued before the click or
 * document call that sends the request. Sent reads the n-th such request. xUnit creates one
 * instance per test and disposes it afterwards, so Dispose runs after every test.
 */
using System;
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
	public class GachaTests : IDisposable
	{
		/// <summary>
		/// Both info queries and draws go out and are answered under this type. Only the GachaArg's
		/// query_type tells them apart.
		/// </summary>
		private const uint QueryGacha = 21623u;

		// A draw's cutscene hides every shown screen 0.05 s after the reply, and the ten results show
		// one each 0.3 s: their timers are run out here and the hidden screens brought back, so that
		// no later test finds its screens hidden.
		public void Dispose()
		{
			GameStart.Frames(40);
			XSingleton<UIManager>.singleton.RestoreAllUIWithOutCall();
		}

		private static XGachaDocument Doc
		{
			get
			{
				// The document is looked up on every use, so each test reads the instance held by
				// its own client.
				return XDocuments.GetSpecificDocument<XGachaDocument>(XGachaDocument.uuID);
			}
		}

		// The panel as the mall opens it: a part of the mall dialog, made visible.
		private static GameMallGachaHandler Open(GameServer.GameServer server, int level)
		{
			// The level decides which gacha types the panel shows: at 30, the level-40 type stays
			// hidden.
			GameStart.Login(server, (uint)level, 0u);
			GameMallGachaHandler handler = null;
			// The handler starts as null. EnsureCreate creates it under a new GameMallDlg object
			// and writes it back through ref.
			DlgHandlerBase.EnsureCreate(ref handler, new GameObject("GameMallDlg"), null, true);
			return handler;
		}

		// Waits for the n-th gacha request the server received and returns what it carried.
		private static GachaArg Sent(GameServer.GameServer server, int n)
		{
			// n counts from 1, and frames of other types are skipped. For example, Sent(server, 2)
			// waits until two gacha requests have arrived and decodes the second.
			Assert.True(GameStart.FramesUntil(() => server.Received.Count(f => f.Type == QueryGacha) >= n));
			return GameStart.Message<GachaArg>(server.Received.Where(f => f.Type == QueryGacha).ElementAt(n - 1).Data);
		}

		private static void Click(GameMallGachaHandler h, string path)
		{
			// SendMessage calls OnClick on the found object's scripts, as a click would. A wrong
			// path makes Find return null, and the test fails with an exception.
			h.transform.Find(path).gameObject.SendMessage("OnClick");
		}

		private static string Symbol(GameMallGachaHandler h, string path)
		{
			return (h.transform.Find(path).GetComponent("XUILabelSymbol") as IXUILabelSymbol).InputText;
		}

		private static bool Shown(GameMallGachaHandler h, string path)
		{
			return h.transform.Find(path).gameObject.activeSelf;
		}

		// The icons of the shown copies of a pooled template.
		private static List<string> Icons(Transform parent, string copy, string icon)
		{
			List<string> icons = new List<string>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				// Only active objects named copy are counted. The template keeps its own name, and
				// copies the pool has hidden are inactive, so the list holds the shown copies in
				// child order.
				if (child.gameObject.name == copy && child.gameObject.activeSelf)
				{
					icons.Add((child.Find(icon).GetComponent("XUISprite") as IXUISprite).spriteName);
				}
			}
			return icons;
		}

		private static GachaRes Drawn(params uint[] itemIDs)
		{
			GachaRes res = new GachaRes();
			foreach (uint id in itemIDs)
			{
				// Each reward has count 1. For example, Drawn(101u, 101u) yields two rewards of
				// item 101.
				res.rewards.Add(new ItemBrief { itemID = id, itemCount = 1u });
			}
			return res;
		}

		[Fact]
		public void OpeningThePanelQueriesTheInfoAndShowsThePrizesOfEachType()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameMallGachaHandler h = Open(server, 30);
				// The first request the panel sends on opening is the info query for the shown
				// type.
				Assert.Equal(GachaQueryType.GachaQueryInfo, Sent(server, 1).query_type);
				// Type 1 and the limited type 2 are open; type 2's ended twin, the level 40 type and the other panel's type are not.
				Assert.True(Shown(h, "List/Part01/01") && Shown(h, "List/Part01/02"));
				Assert.False(Shown(h, "List/Part01/03"));

				Click(h, "Button/ShopBtn");
				Transform items = h.transform.Find("GiftWindow/Items");
				Assert.Equal(new[] { "icon_potion", "icon_box", "icon_relic" }, Icons(items, "ItemTpl(Clone)", "Icon"));
				// The Quality sprites are read from the same three copies as the icons, in the
				// same order.
				Assert.Equal(new[] { "kuang_dj_1", "kuang_dj_3", "kuang_dj_5" }, Icons(items, "ItemTpl(Clone)", "Quality"));

				// This reply for type 2 has no cooldown time set, and the panel shows such a
				// single draw as Free.
				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { gachainfo = { new GachaTypeInfo { type = 2u } } }));
				Click(h, "List/Part01/02/MinBanner");
				GachaArg arg = Sent(server, 2);
				Assert.Equal(2u, arg.type);
				Assert.Equal(GachaQueryType.GachaQueryInfo, arg.query_type);
				Assert.True(GameStart.FramesUntil(() => Symbol(h, "Button/once/price/num") == "Free"));
				Click(h, "Button/ShopBtn");
				// Type 1's copies are hidden rather than destroyed, so only the two shown copies
				// for type 2 are counted.
				Assert.Equal(new[] { "icon_dawn_blade", "icon_dawn_shield" }, Icons(items, "ItemTpl(Clone)", "Icon"));
			}
		}

		[Fact]
		public void DrawingOnceSendsTheRequestAndTheReplyShowsWhatWasDrawn()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameMallGachaHandler h = Open(server, 30);
				GameStart.Frames(31);
				server.QueueReply(QueryGacha, GameStart.Bytes(Drawn(701u)));
				Click(h, "Button/once");
				GachaArg arg = Sent(server, 2);
				Assert.Equal(GachaQueryType.GachaLotteryOne, arg.query_type);
				Assert.Equal(1u, arg.type);

				Transform frame = h.transform.Find("ResultFrame");
				// The result copy appears on a later frame, so the test waits until exactly one is
				// shown. Item 701 shows icon_relic, the same icon listed among type 1's prizes.
				Assert.True(GameStart.FramesUntil(() => Icons(frame, "ResultTpl(Clone)", "ItemTpl/Icon").Count == 1));
				Assert.Equal("icon_relic", Icons(frame, "ResultTpl(Clone)", "ItemTpl/Icon")[0]);
				Assert.Equal("Your draw", (frame.Find("line/t").GetComponent("XUILabel") as IXUILabel).GetText());
				// The document keeps the reply's rewards. Single also proves there is exactly one.
				Assert.Equal(701u, Doc.CachedGachaResult.Single().itemID);

				Click(h, "ResultFrame/OkButton");
				// Closing the frame hides it and clears the document's flag as well.
				Assert.False(frame.gameObject.activeSelf);
				Assert.False(Doc.ShowGachaResultFrame);
			}
		}

		[Fact]
		public void TheClickNoticeChangesNothingAndTheTenDrawIsSentOnlyOnceConfirmed()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameMallGachaHandler h = Open(server, 30);
				GameStart.Frames(31);
				GameStart.HideTip();
				// The notice is pushed first. The checks below show it neither sent a gacha
				// request nor raised a tip.
				server.Push(new PtcG2C_GachaClickNtf().GetProtoType(), GameStart.Bytes(new click_notify_info()));

				// The ten draw does not send at once: it opens a confirm dialog showing the 1800
				// price.
				Click(h, "Button/ten");
				ModalDlg modal = DlgBase<ModalDlg, ModalDlgBehaviour>.singleton;
				Assert.True(modal.IsVisible());
				Assert.Equal("Draw ten times for [icon=1] 1800?", modal.uiBehaviour.m_Text.GetText());
				// Waits for the query sent on opening to reach the server: only it was sent.
				Assert.Equal(GachaQueryType.GachaQueryInfo, Sent(server, 1).query_type);
				// Exactly one gacha frame has reached the server so far.
				Assert.Single(server.Received, f => f.Type == QueryGacha);

				// The reply is queued before OK is clicked, because the click sends the
				// GachaLotteryTen request.
				server.QueueReply(QueryGacha, GameStart.Bytes(Drawn(101u, 101u, 101u, 101u, 101u, 101u, 101u, 801u, 801u, 701u)));
				modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.False(modal.IsVisible());
				Assert.Equal(GachaQueryType.GachaLotteryTen, Sent(server, 2).query_type);
				Transform frame = h.transform.Find("ResultFrame");
				// The ten rewards are cached when the reply arrives, but each copy appears only
				// after its own delay.
				Assert.True(GameStart.FramesUntil(() => Doc.CachedGachaResult.Count == 10));
				// One result shows each 0.3 s.
				GameStart.Frames(30);
				Assert.Equal(10, Icons(frame, "ResultTpl(Clone)", "ItemTpl/Icon").Count);
				Assert.Equal("Your ten draws", (frame.Find("line/t").GetComponent("XUILabel") as IXUILabel).GetText());
				Assert.Null(GameStart.TipText);
			}
		}

		[Fact]
		public void TheSingleDrawAsksTicketsBeforeCoinsAndIsFreeWhenItsCooldownIsOver()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameMallGachaHandler h = Open(server, 30);
				// With no ticket held, both buttons ask for coins.
				Assert.Equal("[icon=1] 200", Symbol(h, "Button/once/price/num"));
				Assert.Equal("[icon=1] 1800", Symbol(h, "Button/ten/price/num"));

				// 1UL is the key that the ItemChangedNtf below removes.
				GameStart.AddItems(server, GameStart.Item(1UL, 901, 1));
				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { gachainfo = { new GachaTypeInfo { type = 1u, last_start_cd_time = 600 } } }));
				Doc.QueryGachaInfo(1u);
				Assert.True(GameStart.FramesUntil(() => Doc.GachaData.Count == 1));
				// A ticket held is asked instead of coins, and its counts take the place of the cooldown.
				Assert.Equal("[icon=901] 1", Symbol(h, "Button/once/price/num"));
				// While a ticket is held, the 600 cooldown is not shown. The tip shows the ticket
				// count instead.
				Assert.Equal("[icon=901] x1 (have 1)", Symbol(h, "Button/Tip2"));
				Assert.Equal("[icon=1] 1800", Symbol(h, "Button/ten/price/num"));

				ItemChangedNtf used = new ItemChangedNtf();
				used.RemoveItems.Add(1UL);
				// The push returns once the bag holds no item 901.
				GameStart.Push(server, new PtcG2C_ItemChangedNtf(), used, () => XBagDocument.BagDoc.GetItemCount(901) == 0UL);
				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { gachainfo = { new GachaTypeInfo { type = 1u, last_start_cd_time = 600 } } }));
				Doc.QueryGachaInfo(1u);
				// Without the ticket, last_start_cd_time 600 is shown as 10:00, and the single
				// draw asks coins again.
				Assert.True(GameStart.FramesUntil(() => Symbol(h, "Button/Tip2") == "Free in 10:00"));
				Assert.Equal("[icon=1] 200", Symbol(h, "Button/once/price/num"));

				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { gachainfo = { new GachaTypeInfo { type = 1u } } }));
				Doc.QueryGachaInfo(1u);
				Assert.True(GameStart.FramesUntil(() => Symbol(h, "Button/once/price/num") == "Free"));
				// The once button's sprite ID carries the query type its click sends. When the
				// single draw is free, that type is GachaLotteryCD.
				Assert.Equal((ulong)GachaQueryType.GachaLotteryCD, (h.transform.Find("Button/once").GetComponent("XUISprite") as IXUISprite).ID);
			}
		}

		[Fact]
		public void AFailedReplyShowsItsTipAndAnEmptyDrawKeepsTheLastResults()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// No panel is opened here; the document is called directly.
				GameStart.Frames(31);
				GameStart.HideTip();
				server.QueueReply(QueryGacha, GameStart.Bytes(Drawn(701u)));
				Doc.SendGaChaRpc(1u, GachaQueryType.GachaLotteryOne);
				Assert.True(GameStart.FramesUntil(() => Doc.CachedGachaResult.Count == 1));

				// A second draw within 3 seconds is not sent: the next request the server gets is the query.
				Doc.SendGaChaRpc(1u, GachaQueryType.GachaLotteryOne);
				// The blocked draw sends nothing. So the second request the server sees is this
				// query, and the failure reply answers it.
				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { error = ErrorCode.ERR_FAILED }));
				Doc.QueryGachaInfo(1u);
				Assert.Equal(GachaQueryType.GachaQueryInfo, Sent(server, 2).query_type);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				// A failed reply leaves the result frame closed.
				Assert.False(Doc.ShowGachaResultFrame);

				GameStart.HideTip();
				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { error = ErrorCode.ERR_INVALID_REQUEST }));
				Doc.QueryGachaInfo(1u);
				// ERR_INVALID_REQUEST gives a different tip that names the handler class.
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "The request was refused: XMainClient.Process_RpcC2G_querygacha"));

				server.QueueReply(QueryGacha, GameStart.Bytes(new GachaRes { gachainfo = { new GachaTypeInfo { type = 2u } } }));
				Doc.QueryGachaInfo(2u);
				Assert.True(GameStart.FramesUntil(() => Doc.QueryGachaDataByType(2u) != null));
				// The reply without rewards leaves the earlier single result cached.
				Assert.Equal(701u, Doc.CachedGachaResult.Single().itemID);
			}
		}
	}
}
