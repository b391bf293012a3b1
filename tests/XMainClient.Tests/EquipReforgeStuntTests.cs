/*
 * Drives the item system dialog's reforge and stunt panels end to end against a game server
 * started online for each test. Each test presses the equipment list, tooltip buttons and panel
 * controls, then checks the labels drawn and the arguments the client sends. Helpers build server
 * items with random attributes or stunts, reopen the singleton item system dialog with its two
 * reforge material slots wired in, find visible tooltip buttons and shown pool rows, and wait for
 * the nth request of one RPC type. A reply is either queued on the server before the click that
 * sends its request, or fed straight to the reply handler. When the server must change the bag,
 * the changed item travels with the reply. Dispose unloads the shared singleton dialogs so the
 * next test starts clean.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EquipReforgeStuntTests : IDisposable
	{
		/// <summary>
		/// Message type of the reforge request. It is used both to queue its replies and to pick
		/// its frames out of what the server received.
		/// </summary>
		private const uint ReforgeRpc = 32191u;

		/// <summary>
		/// Message type of the stunt request, used the same way for apply and activate.
		/// </summary>
		private const uint StuntRpc = 37547u;

		/// <summary>
		/// Uid of the helm every test builds. Tests assert it back as the selected uid and as
		/// equipUid in sent arguments.
		/// </summary>
		private const ulong Helm = 50UL;

		// A piece of equipment as the server sends it, with the random attributes given.
		private static Item Equip(ulong uid, int itemID, params AuthenticAttr[] attrs)
		{
			Item equip = GameStart.Item(uid, itemID, 1);
			// A fresh authentic block is created so that the given attributes are the item's only
			// random attributes.
			equip.authentic = new ItemAuthentic();
			equip.authentic.attrs.AddRange(attrs);
			return equip;
		}

		/// <summary>
		/// Builds a random attribute entry: num1 is the attribute id, num2 its value, and quality
		/// picks the colour. From the asserts, quality 2 draws 0099ff, quality 3 ff9900 and quality
		/// 1 00ff00.
		/// </summary>
		private static AuthenticAttr Attr(uint type, uint attrID, uint value, uint quality)
		{
			return new AuthenticAttr { type = type, num1 = attrID, num2 = value, quality = quality };
		}

		/// <summary>
		/// Builds a stunt: buffID and level name it, and active marks the one drawn with the active
		/// sprite. Type is what the apply reply's stuntType and the activate request's keyID refer
		/// to.
		/// </summary>
		private static ItemStunt Stunt(uint buffID, uint level, uint type, bool active = false)
		{
			return new ItemStunt { buffID = buffID, buffLevel = level, type = type, active = active };
		}

		/// <summary>
		/// Builds a type 1 entry, the form the reforge reply's rolled attributes take.
		/// </summary>
		private static AuthenticAttr Rolled(uint attrID, uint value, uint quality)
		{
			return Attr(1u, attrID, value, quality);
		}

		private static Item Stack(int itemID, int count)
		{
			// The uid 1000 + itemID keeps stacks apart from the helm (50), from item 51 and from
			// each other while item ids differ. For example, 2100 gives uid 3100.
			return GameStart.Item((ulong)(1000 + itemID), itemID, count);
		}

		// The item system dialog, loaded anew for this start's documents; the reforge panel's prefab
		// holds two material slots.
		private static ItemSystemDlg OpenItemSystem()
		{
			ItemSystemDlg dlg = ItemSystemDlg.singleton;
			// Unloading and then loading makes the dialog's handlers bind to the documents of the
			// client just started, not to an earlier test's.
			dlg.UnLoad();
			dlg.Load();
			Transform items = dlg._equipReforgeHandler.PanelObject.transform.Find("Bottom/Items");
			// The handler's private slot list is filled by reflection with the prefab's slots in
			// order. Slot0 therefore shows the first material and Slot1 the second.
			List<GameObject> slots = (List<GameObject>)typeof(XEquipReforgeHandler).GetField("m_itemGoList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg._equipReforgeHandler);
			slots.Add(items.Find("Slot0").gameObject);
			slots.Add(items.Find("Slot1").gameObject);
			dlg.SetVisible(true, true);
			return dlg;
		}

		// The buttons that the equipment's tooltip shows.
		private static List<Transform> TooltipButtons()
		{
			Transform tip = EquipTooltipDlg.singleton.uiBehaviour.m_MainToolTip.transform;
			List<Transform> shown = new List<Transform>();
			// The tooltip has four button positions. Only the visible ones are kept, in position
			// order, so TooltipTexts can be compared with an ordered array.
			for (int i = 0; i < 4; i++)
			{
				Transform button = tip.Find("Buttons/Button" + i);
				if ((button.GetComponent("XUIButton") as IXUIButton).IsVisible())
				{
					shown.Add(button);
				}
			}
			return shown;
		}

		private static List<string> TooltipTexts()
		{
			return TooltipButtons().ConvertAll(button => GameStart.Label(button, "Text"));
		}

		private static void PressTooltip(string text)
		{
			// If no visible button has that label, the test fails here instead of throwing further
			// down.
			Transform button = TooltipButtons().Find(b => GameStart.Label(b, "Text") == text);
			Assert.NotNull(button);
			// SendMessage runs the button's OnClick handler as a tap would.
			button.gameObject.SendMessage("OnClick");
		}

		// The list's equipment pressed, then its tooltip's button of the text given.
		private static void Choose(int index, string text)
		{
			// Pressing the equipment opens its tooltip, and PressTooltip then searches that
			// tooltip's buttons.
			GameStart.PressEquip(index);
			PressTooltip(text);
		}

		// The shown copies of a pool's template.
		private static List<Transform> Rows(Transform parent)
		{
			List<Transform> rows = new List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform row = parent.GetChild(i);
				// Pools name their copies with the "(Clone)" suffix and hide unused ones. The
				// template and inactive copies are therefore skipped, and rows keep child order.
				if (row.gameObject.name.EndsWith("(Clone)") && row.gameObject.activeSelf)
				{
					rows.Add(row);
				}
			}
			return rows;
		}

		private static List<string> Texts(Transform parent, string path)
		{
			return Rows(parent).ConvertAll(row => GameStart.Label(row, path));
		}

		private static Transform Row(Transform parent, string path, string text)
		{
			return Rows(parent).Find(row => GameStart.Label(row, path) == text);
		}

		/// <summary>
		/// Waits frames until more than index requests of this type have arrived, then decodes the
		/// one at index. Index 0 is the first request and 1 the second. The test fails if they
		/// never come.
		/// </summary>
		private static T Sent<T>(GameServer.GameServer server, uint type, int index)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count > index));
			return GameStart.Message<T>(server.Received.FindAll(f => f.Type == type)[index].Data);
		}

		private static XequipReforgeReplaceBehaviour ReplaceUI
		{
			get { return DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.uiBehaviour; }
		}

		private static ModalDlgBehaviour Modal
		{
			get { return DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.uiBehaviour; }
		}

		[Fact]
		public void ReforgePanelShowsTheRandomAttributesWithTheirRangesAndTheCost()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// A type 2 entry with addPercent 10 is drawn as its value followed by a "+10%" part,
			// as the Value assert shows.
			AuthenticAttr bonus = Attr(2u, 2u, 100u, 1u);
			bonus.addPercent = 10u;
			bonus.addQuality = 1u;
			// The single 2111 stack against a need of two draws the red "1/2" in slot 0.
			GameStart.AddItems(server, Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u), Attr(4u, 7101u, 1u, 0u), bonus), Stack(2100, 5000), Stack(2111, 1));
			ItemSystemDlg dlg = OpenItemSystem();
			GameStart.PressEquip(0);
			// The helm has its random attributes and is not bound: no authenticate, no unseal.
			Assert.Equal(new[] { "Reforge", "Stunt" }, TooltipTexts());
			PressTooltip("Reforge");

			Transform panel = dlg._equipReforgeHandler.PanelObject.transform;
			Assert.False(EquipTooltipDlg.singleton.IsVisible());
			Assert.True(dlg._equipReforgeHandler.IsVisible());
			Assert.Equal("icon_knight_helm", (panel.Find("Top/SmeltItem/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
			Transform attrs = panel.Find("AttrParent");
			// The buff entry (type 4) is not reforged and has no row.
			Assert.Equal(new[] { "Attack", "Defense" }, Texts(attrs, "Name"));
			// Colours follow quality: 60 at quality 2 is 0099ff, and 100 at quality 1 is 00ff00.
			Assert.Equal(new[] { "[0099ff]60[-]", "[00ff00]100[-] [00ff00]+10%[-]" }, Texts(attrs, "Value"));
			// The ceiling is the value worth the row's top power 200: 200 / 2 for Attack, 200 / 1.5 for Defense.
			Assert.Equal(new[] { "60/100", "100/133" }, Texts(attrs, "MaxValue"));
			// Progress is value over ceiling: 60 / 100 = 0.6.
			Assert.Equal(0.6f, Rows(attrs)[0].Find("Progress").GetComponent<IXUIProgress>().value);
			Assert.Equal("3 of one attribute give up to +30%", GameStart.Label(panel, "Top/Tips2"));
			// This is the cost with no row locked. One lock raises it to 2000 in the next test.
			Assert.Equal("1000", GameStart.Label(panel, "Bottom/NeedGoldLab"));
			Assert.Equal("[ff0000]1[-]/2", GameStart.Label(panel, "Bottom/Items/Slot0/Num"));
			Assert.Equal("icon_reforge_stone", (panel.Find("Bottom/Items/Slot0/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
			// Only one material is drawn, so the second slot's sprite stays empty.
			Assert.Equal(string.Empty, (panel.Find("Bottom/Items/Slot1/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
		}

		[Fact]
		public void ReforgeSendsTheLocksTheReplyShowsTheNewRollAndReplaceKeepsIt()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Item helm = Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u), Attr(1u, 2u, 100u, 1u));
				// Power 270 is the stored value the new roll is weighed against: 60 × 2 + 100 ×
				// 1.5 = 270. The roll's 310 is higher, so Up shows and replace asks nothing.
				helm.authentic.ppt = 270u;
				GameStart.Login(server, 40u, 1u, helm, Stack(2100, 5000), Stack(2111, 10));
				ItemSystemDlg dlg = OpenItemSystem();
				XEquipReforgeDoc doc = XEquipReforgeDoc.Doc;
				Choose(0, "Reforge");
				Transform panel = dlg._equipReforgeHandler.PanelObject.transform;

				// Locking the Defense row raises the cost to 2000 and is sent as luckIndex [1].
				GameStart.Click(Rows(panel.Find("AttrParent"))[1], "Lock/UnLock");
				Assert.Equal("2000", GameStart.Label(panel, "Bottom/NeedGoldLab"));
				EquipReforgeRes roll = new EquipReforgeRes { authenticAttr = new ItemAuthentic() };
				roll.authenticAttr.attrs.Add(Rolled(1u, 80u, 3u));
				roll.authenticAttr.attrs.Add(Rolled(2u, 100u, 1u));
				// The reply must be queued before the click so the server answers the request the
				// click sends.
				server.QueueReply(ReforgeRpc, GameStart.Bytes(roll));
				GameStart.Click(panel, "Bottom/ReforgeBtn");
				EquipReforgeArg reforge = Sent<EquipReforgeArg>(server, ReforgeRpc, 0);
				// opType 1 is a reforge. luckIndex holds the locked row's index.
				Assert.Equal(new object[] { 1u, Helm, 1u }, new object[] { reforge.opType, reforge.equipUid, reforge.luckIndex[0] });

				// The replace dialog opens from the reply, but its right column fills only after
				// some frames.
				Assert.True(GameStart.FramesUntil(() => ReplaceUI != null && Rows(ReplaceUI.m_attrRightTplPool._tpl.transform.parent).Count == 2));
				Transform right = ReplaceUI.m_attrRightTplPool._tpl.transform.parent;
				Assert.Equal(new[] { "[ff9900]80[-]", "[00ff00]100[-]" }, Texts(right, "Value"));
				// The locked Defense row keeps its lock mark on the new roll; Attack does not.
				Assert.Equal(new[] { false, true }, Rows(right).ConvertAll(row => row.Find("Lock").gameObject.activeSelf));
				// 80 Attack at 2 and 100 Defense at 1.5 a point.
				Assert.Equal("Power 310", GameStart.Label(ReplaceUI.m_rightPPT.transform, "Att"));
				Assert.True(ReplaceUI.m_rightPPT.transform.Find("Up").gameObject.activeSelf);
				Assert.True(ReplaceUI.m_replaceBtn.IsVisible());

				ReplaceUI.m_replaceBtn.gameObject.SendMessage("OnClick");
				// The second reforge-type request is the replace.
				EquipReforgeArg replace = Sent<EquipReforgeArg>(server, ReforgeRpc, 1);
				// The server's item change brings the kept roll into the bag before its reply.
				helm.authentic.attrs[0] = Attr(1u, 1u, 80u, 3u);
				helm.authentic.ppt = 310u;
				// The changed helm, with the kept roll and power 310, is answered on that second
				// request together with an empty reply.
				GameStart.ReplyWithChange(server, GameStart.Request(server, ReforgeRpc, 1), new EquipReforgeRes(), helm);
				// opType 2 is replace, and it carries no locks.
				Assert.Equal(2u, replace.opType);
				Assert.Empty(replace.luckIndex);
				// Once replaced, the temporary roll list empties and the replace button hides.
				Assert.True(GameStart.FramesUntil(() => doc.ReforgeTempDataList.Count == 0 && !ReplaceUI.m_replaceBtn.IsVisible()));
				Transform left = ReplaceUI.m_attrLeftTplPool._tpl.transform.parent;
				Assert.Equal(new[] { "[ff9900]80[-]", "[00ff00]100[-]" }, Texts(left, "Value"));
				Assert.Equal("Power 310", GameStart.Label(ReplaceUI.m_leftPPT.transform, "Att"));
				// The lock that took effect on the roll stays on.
				Assert.True(doc.ReforgeDataList[1].IsLock);
				// The right-hand power block hides because there is no pending roll left to
				// compare.
				Assert.False(ReplaceUI.m_rightPPT.activeSelf);

				// Closing the replace dialog redraws the reforge panel below it with the kept roll.
				ReplaceUI.m_closedBtn.gameObject.SendMessage("OnClick");
				Assert.Equal("[ff9900]80[-]", GameStart.Label(Row(panel.Find("AttrParent"), "Name", "Attack"), "Value"));
			}
		}

		[Fact]
		public void ReforgeWithTooFewMaterialsNamesTheMissingOneAndSendsNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// One Reforge Stone is held against the two needed.
				GameStart.AddItems(server, Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u)), Stack(2100, 5000), Stack(2111, 1));
				ItemSystemDlg dlg = OpenItemSystem();
				Choose(0, "Reforge");

				GameStart.Click(dlg._equipReforgeHandler.PanelObject.transform, "Bottom/ReforgeBtn");
				Assert.Equal("Not enough Reforge Stone", GameStart.TipText);
				// The item access dialog opens to show where the missing material comes from.
				Assert.True(DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.IsVisible());
				// A few frames pass so that any request sent would reach the server before the
				// check.
				GameStart.Frames(5);
				Assert.Empty(server.Received.FindAll(f => f.Type == ReforgeRpc));
			}
		}

		[Fact]
		public void ReforgeRepliesShowErrorsAndARollOfOneAttributeThriceGetsTheSameAttributeBonus()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Item helm = Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u));
			// The base Defense of 100 here is what the same-attribute bonus below takes its 10%
			// of.
			helm.changeAttr.Add(new TALNEVEX.ItemChangeAttr { AttrID = 2u, AttrValue = 100u });
			GameStart.Login(server, 40u, 1u, helm);
			XEquipReforgeDoc doc = XEquipReforgeDoc.Doc;
			// Selecting the helm in the document, with no panel open, is enough to feed replies
			// straight to the handler.
			doc.SelectEquip(Helm);
			EquipReforgeArg reforge = new EquipReforgeArg { opType = 1u };

			Process_RpcC2G_EquipReforge.OnReply(reforge, new EquipReforgeRes { errorCode = ErrorCode.ERR_FAILED });
			Assert.Equal("Operation failed", GameStart.TipText);
			Process_RpcC2G_EquipReforge.OnReply(reforge, new EquipReforgeRes { errorCode = ErrorCode.ERR_INVALID_REQUEST });
			// The refused-request tip names the handling type.
			Assert.Equal("The request was refused: XMainClient.XEquipReforgeDoc", GameStart.TipText);
			// Neither failed reply leaves a temporary roll.
			Assert.Empty(doc.ReforgeTempDataList);

			EquipReforgeRes roll = new EquipReforgeRes { authenticAttr = new ItemAuthentic() };
			roll.authenticAttr.attrs.Add(Rolled(1u, 10u, 2u));
			roll.authenticAttr.attrs.Add(Rolled(1u, 10u, 3u));
			roll.authenticAttr.attrs.Add(Rolled(1u, 10u, 1u));
			Process_RpcC2G_EquipReforge.OnReply(reforge, roll);
			// Three of one attribute (the config's count) take the bonus of their lowest quality, 1, from the config: 10%.
			Assert.Equal(new[] { 10f, 10f, 10f }, doc.ReforgeTempDataList.ConvertAll(d => d.AddPercent));
			// Each entry keeps the colour of its own quality even though they share one bonus.
			Assert.Equal(new[] { "0099ff", "ff9900", "00ff00" }, doc.ReforgeTempDataList.ConvertAll(d => d.Color));
			// 3 x 11 Attack at 2 a point, and three attributes add 10% of the base 100 Defense at 1.5 a point.
			Assert.Equal(81UL, doc.TempPPT);
			Assert.True(DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.IsVisible());
			// The dialog fills once its effect has played.
			GameStart.Frames(10);
		}

		[Fact]
		public void LocksPickTheCostRowUpToTheTablesMostAndOnlyTabledEquipmentIsReforged()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// The helm has three rolled rows. Item 2104 has no attributes.
			GameStart.AddItems(server, Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u), Attr(1u, 2u, 100u, 1u), Attr(1u, 3u, 500u, 1u)), Equip(51UL, 2104));
			ItemSystemDlg dlg = OpenItemSystem();
			XEquipReforgeDoc doc = XEquipReforgeDoc.Doc;
			// Item 2104 is in neither the reforge table nor the stunt one.
			GameStart.PressEquip(1);
			Assert.Empty(TooltipTexts());
			Choose(0, "Reforge");
			Transform panel = dlg._equipReforgeHandler.PanelObject.transform;
			List<Transform> rows = Rows(panel.Find("AttrParent"));

			// The most locks for this equipment is 2, so a third lock is refused and stays off.
			Assert.Equal(2, doc.CanMaxLockNum);
			GameStart.Click(rows[0], "Lock/UnLock");
			GameStart.Click(rows[1], "Lock/UnLock");
			// Two locks cost 2000, the same as one lock in the reforge-and-replace test.
			Assert.Equal("2000", GameStart.Label(panel, "Bottom/NeedGoldLab"));
			GameStart.Click(rows[2], "Lock/UnLock");
			Assert.Equal("At most 2 attributes can be locked", GameStart.TipText);
			Assert.False(doc.ReforgeDataList[2].IsLock);
			// A locked row shows its Lock button, and clicking it unlocks the row.
			GameStart.Click(rows[0], "Lock/Lock");
			GameStart.Click(rows[1], "Lock/Lock");
			// With both rows unlocked, the cost is back to the unlocked 1000.
			Assert.Equal("1000", GameStart.Label(panel, "Bottom/NeedGoldLab"));

			GameStart.PressEquip(1);
			Assert.Equal("This equipment cannot be reforged", GameStart.TipText);
			// Pressing the untabled item leaves the helm selected.
			Assert.Equal(Helm, doc.SelectUid);
		}

		[Fact]
		public void ReplaceDialogAsksBeforeLosingOrLoweringANewRollUnlessToldNotTo()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Item helm = Equip(Helm, 2103, Attr(1u, 1u, 60u, 2u));
				// The roll below is worth 50 × 2 = 100, far under the stored 1000, so replace asks
				// first.
				helm.authentic.ppt = 1000u;
				GameStart.Login(server, 40u, 1u, helm, Stack(2100, 5000), Stack(2111, 10));
				OpenItemSystem();
				Choose(0, "Reforge");
				EquipReforgeRes roll = new EquipReforgeRes { authenticAttr = new ItemAuthentic() };
				roll.authenticAttr.attrs.Add(Rolled(1u, 50u, 1u));
				// The reply is fed straight to the handler, which opens the replace dialog without
				// any request.
				Process_RpcC2G_EquipReforge.OnReply(new EquipReforgeArg { opType = 1u }, roll);
				Assert.True(GameStart.FramesUntil(() => Rows(ReplaceUI.m_attrRightTplPool._tpl.transform.parent).Count == 1));

				// The new roll (100) is worth less than the item's 1000.
				ReplaceUI.m_replaceBtn.gameObject.SendMessage("OnClick");
				Assert.Equal("The new attributes give less power.\nReplace them anyway?", Modal.m_Text.GetText());
				Modal.m_OkButton.gameObject.SendMessage("OnClick");
				// Confirming sends the replace as the first reforge-type request.
				Assert.Equal(2u, Sent<EquipReforgeArg>(server, ReforgeRpc, 0).opType);

				// The pause is wall-clock time, not frames, before the dialog's next button press.
				Thread.Sleep(600);
				ReplaceUI.m_reforgeBtn.gameObject.SendMessage("OnClick");
				Assert.Equal("Reforge again? The new attributes not kept are lost.", Modal.m_Text.GetText());
				// The do-not-ask toggle is ticked before cancelling. The next reforge press then
				// sends with no prompt, as the lines below check.
				Modal.transform.Find("Tip/TempTip").gameObject.SendMessage("OnClick");
				Modal.m_CancelButton.gameObject.SendMessage("OnClick");
				Assert.False(DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.IsVisible());
				Thread.Sleep(600);
				ReplaceUI.m_reforgeBtn.gameObject.SendMessage("OnClick");
				// The second request is a new reforge, opType 1.
				Assert.Equal(1u, Sent<EquipReforgeArg>(server, ReforgeRpc, 1).opType);
				Assert.False(DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.IsVisible());

				ReplaceUI.m_closedBtn.gameObject.SendMessage("OnClick");
				Assert.Equal("The new attributes are not kept.\nLeave anyway?", Modal.m_Text.GetText());
				Modal.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.False(DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.IsVisible());
				// Leaving after confirmation sends nothing more: only the replace and the reforge
				// arrived.
				Assert.Equal(2, server.Received.FindAll(f => f.Type == ReforgeRpc).Count);
			}
		}

		[Fact]
		public void StuntPanelListsTheEquipmentsStuntsWithTheActiveOneMarked()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Item helm = Equip(Helm, 2103);
			helm.stunts.Add(Stunt(7101u, 1u, 1u));
			// The second stunt is the active one, so only its row shows the Sprite mark.
			helm.stunts.Add(Stunt(7102u, 2u, 2u, true));
			GameStart.AddItems(server, helm);
			ItemSystemDlg dlg = OpenItemSystem();
			Choose(0, "Stunt");

			Transform bg = dlg._equipStuneHandler.PanelObject.transform.Find("Bg");
			Assert.False(EquipTooltipDlg.singleton.IsVisible());
			Assert.True(dlg._equipStuneHandler.IsVisible());
			Assert.Equal("icon_knight_helm", GameStart.Sprite(bg, "EquipItem/Icon"));
			Transform list = bg.Find("Enchant/StuntList");
			Assert.Equal(new[] { "Flame I", "Frost II" }, Texts(list, "BeforeAttr"));
			Assert.Equal(new[] { false, true }, Rows(list).ConvertAll(row => row.Find("Sprite").gameObject.activeSelf));
			// The no-stunt hint stays hidden because the helm has stunts.
			Assert.False(bg.Find("Enchant/NoBeforeAttr").gameObject.activeSelf);
			Assert.True(bg.Find("SelectFrame/T").gameObject.activeSelf);
		}

		[Fact]
		public void ApplyingAStoneSendsItTheResultMarksTheNewStuntAndActivatingAndPreviewShowTheChosenOne()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Item helm = Equip(Helm, 2103);
				helm.stunts.Add(Stunt(7101u, 1u, 1u, true));
				GameStart.AddItems(server, helm, Stack(2100, 1000), Stack(2121, 3));
				ItemSystemDlg dlg = OpenItemSystem();
				XEquipStuntDoc doc = XEquipStuntDoc.Doc;
				Choose(0, "Stunt");
				// What picking the stone in the stone list does.
				doc.SelectItemId = 2121;
				doc.RefreshStuntHandler();
				Transform bg = dlg._equipStuneHandler.PanelObject.transform.Find("Bg");
				// A cost of 500 and 3 stones held against 1 needed are both drawn green.
				Assert.Equal("[00ff00]500[-]", GameStart.Label(bg, "Cost"));
				Assert.Equal("[00ff00]3[-]/1", GameStart.Label(bg, "MaterialItem/Num"));

				GameStart.Click(bg, "Preview");
				// Preview lists the current stunt followed by the one the stone would give.
				Assert.Equal("Flame I\nFlame II", GameStart.Label(bg, "AttrPanel/Detail/AttrName"));

				GameStart.Click(bg, "BtnOK");
				EquipStuntArg apply = Sent<EquipStuntArg>(server, StuntRpc, 0);
				// Apply is opType 1, and its keyID is the chosen stone's item id.
				Assert.Equal(new object[] { 1u, Helm, 2121u }, new object[] { apply.opType, apply.equipUid, apply.keyID });
				// The server's item change brings the new stunt into the bag before its reply.
				helm.stunts.Add(Stunt(7102u, 1u, 2u));
				// The reply's stuntType 2 is stored as NewStuntType and marks the Frost row as new
				// in the result panel.
				GameStart.ReplyWithChange(server, GameStart.Request(server, StuntRpc, 0), new EquipStuntRes { stuntType = 2u }, helm);
				Transform result = bg.Find("Parent/StuntResultPanel");
				Assert.True(GameStart.FramesUntil(() => result.gameObject.activeSelf));
				Assert.Equal(2u, doc.NewStuntType);
				Assert.Equal(new[] { "Flame I", "Frost I" }, Texts(result.Find("Detail"), "AttrAfter"));
				Assert.Equal(new[] { false, true }, Rows(result.Find("Detail")).ConvertAll(row => row.Find("New").gameObject.activeSelf));
				// With no stone chosen, Continue asks for one and sends nothing.
				doc.SelectItemId = 0;
				GameStart.Click(result, "Bottom/BtnOK");
				Assert.Equal("Choose a stunt stone first", GameStart.TipText);
				GameStart.Click(result, "Close");

				GameStart.Click(bg, "BtnActivation");
				Transform active = bg.Find("Parent/StuntActivationPanel");
				Assert.Equal(new[] { "Flame I", "Frost I" }, Texts(active.Find("BagPanel"), "Attr"));
				GameStart.Click(Rows(active.Find("BagPanel"))[1], "InfoTpl");
				EquipStuntArg activate = Sent<EquipStuntArg>(server, StuntRpc, 1);
				// Activate is opType 2, and its keyID is the chosen stunt's type, 2.
				Assert.Equal(new object[] { 2u, 2u }, new object[] { activate.opType, activate.keyID });
				helm.stunts[0].active = false;
				// The changed helm moves the active flag from the first stunt to the second.
				helm.stunts[1].active = true;
				GameStart.ReplyWithChange(server, GameStart.Request(server, StuntRpc, 1), new EquipStuntRes(), helm);
				// The refill takes the pool's rows in another order, so they are found by their text.
				Assert.True(GameStart.FramesUntil(() => Row(active.Find("BagPanel"), "Attr", "Frost I").Find("Sprite").gameObject.activeSelf));
				Assert.False(Row(active.Find("BagPanel"), "Attr", "Flame I").Find("Sprite").gameObject.activeSelf);
			}
		}

		[Fact]
		public void StoneListShowsTheStonesThatFitAndAddAStuntHighestSortFirst()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Item helm = Equip(Helm, 2103);
			helm.stunts.Add(Stunt(7101u, 1u, 1u));
			// This adds three stunt stones and a reforge material (2111), which is not a stunt
			// stone.
			GameStart.AddItems(server, helm, Stack(2100, 1000), Stack(2121, 1), Stack(2122, 1), Stack(2123, 1), Stack(2111, 1));
			ItemSystemDlg dlg = OpenItemSystem();
			Choose(0, "Stunt");
			Transform bg = dlg._equipStuneHandler.PanelObject.transform.Find("Bg");

			GameStart.Click(bg, "SelectFrame/Select");
			Transform wrap = bg.Find("Parent/StuntListPanel/BagPanel/WrapContent");
			// The Gale stone fits only boots; the Frost stone (sort 20) comes before the Flame stone (10).
			Assert.Equal("icon_frost_stone", GameStart.Sprite(GameStart.Row(wrap, 0), "ItemTpl/Icon"));
			Assert.Equal("icon_flame_stone", GameStart.Sprite(GameStart.Row(wrap, 1), "ItemTpl/Icon"));
			// Only two rows are shown: the boots-only stone and the reforge material are left out.
			Assert.Equal(2, wrap.childCount);

			GameStart.Click(wrap.GetChild(0), "Bg");
			Assert.Equal(2122, XEquipStuntDoc.Doc.SelectItemId);
			Assert.False(bg.Find("Parent/StuntListPanel").gameObject.activeSelf);
			Assert.Equal("icon_frost_stone", (bg.Find("MaterialItem/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
			// The Frost stone needs 2 and the bag holds 1, so the count is drawn red.
			Assert.Equal("[ff0000]1[-]/2", GameStart.Label(bg, "MaterialItem/Num"));
		}

		[Fact]
		public void StuntChecksRunBeforeSendingAndRepliesShowTheirErrors()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Item helm = Equip(Helm, 2103);
			helm.stunts.Add(Stunt(7101u, 3u, 1u));
			GameStart.AddItems(server, helm, Equip(51UL, 2104), Stack(2121, 1), Stack(2122, 2));
			ItemSystemDlg dlg = OpenItemSystem();
			XEquipStuntDoc doc = XEquipStuntDoc.Doc;
			Choose(0, "Stunt");
			Transform bg = dlg._equipStuneHandler.PanelObject.transform.Find("Bg");

			// The helm's Flame III covers all the Flame stone gives, so only the Frost stone is listed.
			Assert.Equal(new[] { 2122 }, doc.GetShowEquipStuntStoneList().ConvertAll(i => i.itemID));
			// The checks run in order: a stone must be chosen, its stunt must not already be
			// covered, and then the cost must be affordable. Each failure shows its tip and sends
			// nothing.
			GameStart.Click(bg, "BtnOK");
			Assert.Equal("Choose a stunt stone first", GameStart.TipText);
			doc.SelectItemId = 2121;
			doc.RefreshStuntHandler();
			GameStart.Click(bg, "BtnOK");
			Assert.Equal("The equipment already has these stunts", GameStart.TipText);
			doc.SelectItemId = 2122;
			doc.RefreshStuntHandler();
			GameStart.Click(bg, "BtnOK");
			Assert.Equal("Not enough Dragon Coin", GameStart.TipText);

			EquipStuntArg apply = new EquipStuntArg { opType = 1u };
			Process_RpcC2G_EquipStunt.OnReply(apply, new EquipStuntRes { errorCode = ErrorCode.ERR_FAILED, stuntType = 2u });
			Assert.Equal("Operation failed", GameStart.TipText);
			// A plain failure leaves NewStuntType at 0.
			Assert.Equal(0u, doc.NewStuntType);
			Process_RpcC2G_EquipStunt.OnReply(apply, new EquipStuntRes { errorCode = ErrorCode.ERR_EUQIPSAMEBUFF, stuntType = 2u });
			Assert.Equal("The equipment already had this stunt", GameStart.TipText);
			// The same-buff error still records the reply's stunt type.
			Assert.Equal(2u, doc.NewStuntType);

			GameStart.PressEquip(1);
			Assert.Equal("This equipment cannot take a stunt", GameStart.TipText);
			// Unlike reforge, pressing equipment with no stunt entry clears the selection to 0.
			Assert.Equal(0UL, doc.SelectEquipUid);
		}

		// The dialogs are the game's singletons: none is left open for the next test.
		public void Dispose()
		{
			ItemSystemDlg.singleton.UnLoad();
			EquipTooltipDlg.singleton.UnLoad();
			DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.UnLoad();
			// The modal dialog is only hidden, not unloaded.
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
		}
	}
}
