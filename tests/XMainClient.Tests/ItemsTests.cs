/*
 * Drives the item tooltips and item documents through a started game and checks what they show.
 * Clicking a drawn item must open the tooltip dialog of its kind, and an item with changed
 * attributes must list them with their power. The artifact document must answer slot, attributes
 * and suit from its tables, and searching compare must open or skip the compare tip. Lacking an
 * item must show a tip and where the item is got, and the factories must make the class of each
 * kind, recycle lottery boxes and sort artifact data. Results are read back from label and sprite
 * components found by transform path.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class ItemsTests
	{
		/// <summary>
		/// Reads uiBehaviour by reflection so any ITooltipDlg can be passed without naming its
		/// dialog class; a missing property or a value that is not a TooltipDlgBehaviour makes it
		/// throw.
		/// </summary>
		private static GameObject MainTip(ITooltipDlg dlg)
		{
			return ((TooltipDlgBehaviour)dlg.GetType().GetProperty("uiBehaviour").GetValue(dlg)).m_MainToolTip;
		}

		/// <summary>
		/// Finds the child at the slash-separated path and returns its XUILabel text; a missing
		/// child or label throws instead of giving null.
		/// </summary>
		private static string Text(GameObject go, string path)
		{
			return (go.transform.Find(path).GetComponent("XUILabel") as IXUILabel).GetText();
		}

		// The role logs in wearing the first items given and carrying the others.
		private static void Login(GameServer.GameServer server, TALNEVEX.Item[] worn, params TALNEVEX.Item[] carried)
		{
			TALNEVEX.RoleAllInfo role = GameStart.Role(1u, 1u, carried);
			// Equips are filled before Login so the role already wears them when it logs in.
			role.Bag.Equips.AddRange(worn);
			GameStart.Login(server, role);
		}

		[Fact]
		public void ClickingAnItemOfEachKindShowsItsNameInTheTooltipOfItsKind()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			GameStart.Login(server, 1u, 1u);
			// Each row pairs an item ID with the dialog its kind must open and the name that
			// dialog must show, colour tag included.
			var kinds = new (int id, ITooltipDlg dlg, string name)[]
			{
				(101, ItemTooltipDlg.singleton, "[8fd44b]Healing Potion[-]"),
				(201, EquipTooltipDlg.singleton, "[d04aff]Iron Sword[-]"),
				(301, EmblemTooltipDlg.singleton, "[38c2ff]Emblem of Might[-]"),
				(401, JadeTooltipDlg.singleton, "[38c2ff]Green Jade[-]"),
				(501, FashionTooltipDlg.singleton, "[d04aff]Silk Robe[-]"),
				(502, FashionHairToolTipDlg.singleton, "[d04aff]Long Braid[-]"),
				(601, ArtifactToolTipDlg.singleton, "[ffa300]Dawn Blade[-]")
			};
			foreach (var kind in kinds)
			{
				// A fresh widget is loaded for each kind, drawn for that ID and given the item
				// click, which is then sent to its Icon child.
				GameObject widget = (GameObject)Resources.Load("UI/ItemTpl");
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(widget, kind.id, 0, false);
				XSingleton<UiUtility>.singleton.SetItemClick(widget.transform, kind.id);
				widget.transform.Find("Icon").gameObject.SendMessage("OnClick");
				// No frames run between the click and this check, so the dialog must open within
				// the click itself.
				Assert.True(kind.dlg.IsVisible());
				GameObject tip = MainTip(kind.dlg);
				Assert.Equal(kind.name, Text(tip, "TopFrame/Name"));
				// The tip's icon must be the first entry of the item's configured ItemIcon list.
				Assert.Equal(XBagDocument.GetItemConf(kind.id).ItemIcon[0], (tip.transform.Find("TopFrame/Item/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
				// DrawItem is given 0 as its count argument, and the Num child must stay hidden.
				Assert.False(widget.transform.Find("Num").gameObject.activeSelf);
			}
			// Only the artifact has attributes and power, from its table: Attack 100 and HP 500 at 2 and 0.1 a point.
			Assert.False(MainTip(ItemTooltipDlg.singleton).transform.Find("TopFrame/PPTFrame").gameObject.activeSelf);
			// The plain item's tip hides its attribute block, while the artifact's tip shows power
			// 250 (100 * 2 + 500 * 0.1 = 200 + 50) with HP in the second row, after Attack in
			// Attr0.
			Assert.False(MainTip(ItemTooltipDlg.singleton).transform.Find("ScrollPanel/BasicAttr").gameObject.activeSelf);
			Assert.Equal("250", Text(MainTip(ArtifactToolTipDlg.singleton), "TopFrame/PPTFrame/Value"));
			Assert.Equal("HP", Text(MainTip(ArtifactToolTipDlg.singleton), "ScrollPanel/BasicAttr/Attr1/Text"));
		}

		[Fact]
		public void AnItemWithAttributesShowsThemAndTheirPower()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Item 701 held under UID 9 with a count of 1, carrying two changed attributes that
			// the tip must list in the order they were added.
			TALNEVEX.Item relic = GameStart.Item(9UL, 701, 1);
			relic.changeAttr.Add(new TALNEVEX.ItemChangeAttr { AttrID = 1u, AttrValue = 10u });
			relic.changeAttr.Add(new TALNEVEX.ItemChangeAttr { AttrID = 2u, AttrValue = 20u });
			GameStart.Login(server, 1u, 1u, relic);
			// ShowTooltipDialog picks the dialog from the item; for 701 it is AncientTooltipDlg.
			XSingleton<UiUtility>.singleton.ShowTooltipDialog(XBagDocument.BagDoc.GetItemByUID(9UL), null, null, false, 0u, false);
			GameObject tip = MainTip(AncientTooltipDlg.singleton);
			Assert.Equal("[ff3e3e]Ancient Relic[-]", Text(tip, "TopFrame/Name"));
			// Each attribute shows its name and its value with a plus sign, one row per attribute.
			Assert.Equal(new[] { "Attack", "+10", "Defense", "+20" }, new[] { Text(tip, "ScrollPanel/BasicAttr/Attr0/Text"), Text(tip, "ScrollPanel/BasicAttr/Attr0/Value"), Text(tip, "ScrollPanel/BasicAttr/Attr1/Text"), Text(tip, "ScrollPanel/BasicAttr/Attr1/Value") });
			// 10 * 2 + 20 * 1.5
			Assert.Equal("50", Text(tip, "TopFrame/PPTFrame/Value"));
			// The tip's own Num label shows the bag count, 1.
			Assert.Equal("1", Text(tip, "TopFrame/Item/Num"));
		}

		[Fact]
		public void ArtifactDocumentAnswersSlotAttributesAndSuitFromItsTables()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Items 601 and 602 are worn and 603 is carried, which gives the suit tip below two
			// worn pieces out of three.
			Login(server, new[] { GameStart.Item(1UL, 601, 1), GameStart.Item(2UL, 602, 1) }, GameStart.Item(3UL, 603, 1));
			Assert.Equal(1u, ArtifactDocument.GetArtifactListRowData(602u).ArtifactPos);
			List<XItemChangeAttr> attrs = ArtifactDocument.Doc.GetArtifactAttrs(601u);
			// Attributes come back in table order: ID 1 at 100, then ID 3 at 500.
			Assert.Equal(new[] { 1u, 100u, 3u, 500u }, new[] { attrs[0].AttrID, attrs[0].AttrValue, attrs[1].AttrID, attrs[1].AttrValue });
			Assert.Equal("Dawn", ArtifactDocument.Doc.GetArtifactSuit(603u).Name);
			// An item that is not an artifact gives a null suit and an empty, not null, attribute
			// list.
			Assert.Null(ArtifactDocument.Doc.GetArtifactSuit(101u));
			Assert.Empty(ArtifactDocument.Doc.GetArtifactAttrs(101u));
			// The suit tip is opened from the carried piece; its count (2/3) is of the pieces
			// worn.
			XSingleton<UiUtility>.singleton.ShowTooltipDialog(XBagDocument.BagDoc.GetItemByUID(3UL), null, null, false, 0u, false);
			GameObject suit = MainTip(ArtifactToolTipDlg.singleton).transform.Find("ScrollPanel/SuitFrame").gameObject;
			Assert.Equal("Dawn (2/3)", Text(suit, "Title"));
			// The 2-piece effect is lit by the two artifacts worn, the 3-piece one is grey.
			Assert.Equal("[fece00]2 pieces[-]", Text(suit, "Attr0/Text"));
			// The effect's value is written in white, apart from the lit or grey colour of its
			// title.
			Assert.Equal("[ffffff]Attack +50[-]", Text(suit, "Attr0/Value"));
			Assert.Equal("[808080]3 pieces[-]", Text(suit, "Attr1/Text"));
		}

		[Fact]
		public void SearchingCompareShowsTheItemWornInTheSameSlot()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Item 201 is both worn (UID 5) and carried (UID 6), so both belong to the same slot.
			Login(server, new[] { GameStart.Item(5UL, 201, 1) }, GameStart.Item(6UL, 201, 1));
			XItem worn = XBagDocument.BagDoc.EquipBag[0];
			XSingleton<UiUtility>.singleton.ShowTooltipDialogWithSearchingCompare(XBagDocument.BagDoc.GetItemByUID(6UL), null);
			TooltipDlgBehaviour behaviour = EquipTooltipDlg.singleton.uiBehaviour;
			// For the carried copy, the compare tip opens with the worn one and bEquiped stays
			// false.
			Assert.True(behaviour.m_CompareToolTip.activeSelf);
			Assert.False(XSingleton<TooltipParam>.singleton.bEquiped);
			// For the worn item there is nothing to compare with, so the compare tip is hidden and
			// bEquiped is set.
			XSingleton<UiUtility>.singleton.ShowTooltipDialogWithSearchingCompare(worn, null);
			Assert.False(behaviour.m_CompareToolTip.activeSelf);
			Assert.True(XSingleton<TooltipParam>.singleton.bEquiped);
			// HideToolTip returns true only when it had a tip to hide, so a second call gives
			// false.
			Assert.True(EquipTooltipDlg.singleton.HideToolTip());
			Assert.False(EquipTooltipDlg.singleton.HideToolTip());
		}

		[Fact]
		public void LackingAnItemNamesItAndShowsWhereItIsGot()
		{
			// This test starts no server.
			GameStart.Start();
			XSingleton<UiUtility>.singleton.LackItemTips(101);
			Assert.Equal("Not enough Healing Potion", GameStart.TipText);
			Assert.True(ItemTooltipDlg.singleton.IsVisible());
			ItemAccessDlgBehaviour access = ItemAccessDlg.singleton.uiBehaviour;
			// Each way of getting the item is on its own line of the access text.
			Assert.Equal("Shop\nDungeon drops", access.m_Access.GetText());
			// The close button must hide the access dialog on its click.
			access.m_Close.gameObject.SendMessage("OnClick");
			Assert.False(ItemAccessDlg.singleton.IsVisible());
		}

		[Fact]
		public void MadeItemsTakeTheClassOfTheirKind()
		{
			GameStart.Start();
			// Each item ID must come back as the class of its kind: normal, ancient or equipment.
			Assert.IsType<XNormalItem>(XBagDocument.MakeXItem(101, false));
			Assert.IsType<XAncientItem>(XBagDocument.MakeXItem(701, false));
			Assert.IsType<XEquipItem>(XBagDocument.MakeXItem(201, false));
			// The box made with true has its slots in itemList; after Recycle, the next MakeXItem
			// for 801 must hand back that same object.
			XLotteryBoxItem box = (XLotteryBoxItem)XBagDocument.MakeXItem(801, true);
			// A slot is given an item ID so that the reset done by Recycle can be seen.
			XItem slot = box.itemList[7];
			slot.itemID = 101;
			box.Recycle();
			// A recycled box comes back with the same slots, emptied.
			Assert.Same(box, XBagDocument.MakeXItem(801, false));
			Assert.Same(slot, box.itemList[7]);
			Assert.Equal(0, slot.itemID);
			Assert.False(box.bBinding);
		}

		[Fact]
		public void ArtifactListsSortByLevelColourAndComposeShortfall()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Suit data sorts by Level from high to low, so level 3 comes first.
			List<ArtifactSuitData> suits = new List<ArtifactSuitData> { new ArtifactSuitData { Level = 1u }, new ArtifactSuitData { Level = 3u } };
			suits.Sort();
			Assert.Equal(3u, suits[0].Level);
			uint orange = (uint)InventoryItem_Equip.EquipmentColor.Orange, blue = (uint)InventoryItem_Equip.EquipmentColor.Blue;
			// The unlisted type 99 sorts first, then Blue, then Orange.
			List<ArtifactElementData> elements = new List<ArtifactElementData> { new ArtifactElementData { ElementType = orange }, new ArtifactElementData { ElementType = blue }, new ArtifactElementData { ElementType = 99u } };
			elements.Sort();
			Assert.Equal(new[] { 99u, blue, orange }, elements.ConvertAll(e => e.ElementType).ToArray());

			ArtifactSingleData single = new ArtifactSingleData();
			// With no compose row, CompareValue is int.MinValue.
			Assert.Equal(int.MinValue, single.CompareValue);
			// The recipe needs 5 of 101, 1 of 201, none of 301 and 100 coin.
			single.ItemComposeData = new ItemComposeTable.RowData { SrcItem1 = new[] { 101, 5 }, SrcItem2 = new[] { 201, 1 }, SrcItem3 = new[] { 301, 0 }, Coin = 100, Level = 2 };
			GameStart.AddItems(server, GameStart.Item(1UL, 101, 3));
			// 3 of 101 fall 2 short, and the value is -2 although 201 and coin are short too: the
			// first shortage in recipe order decides.
			Assert.Equal(-2, single.CompareValue);
			GameStart.AddItems(server, GameStart.Item(2UL, 101, 3), GameStart.Item(3UL, 201, 1));
			// With 6 of 101 and the one 201, only the coin is short, by all of its 100.
			Assert.Equal(-100, single.CompareValue);
			// 130 of item 1 meet the 100 coin with 30 to spare.
			GameStart.AddItems(server, GameStart.Item(4UL, 1, 130));
			// 1 + 0 + 0 + 30 left over
			Assert.Equal(31, single.CompareValue);
			// lower needs nothing and has Level 1 against 2, and CompareTo must place it before
			// single; an item compared with itself gives 0.
			ArtifactSingleData lower = new ArtifactSingleData { ItemComposeData = new ItemComposeTable.RowData { SrcItem1 = new[] { 101, 0 }, SrcItem2 = new[] { 201, 0 }, SrcItem3 = new[] { 301, 0 }, Coin = 0, Level = 1 } };
			Assert.True(lower.CompareTo(single) < 0);
			Assert.Equal(0, single.CompareTo(single));
		}
	}
}
