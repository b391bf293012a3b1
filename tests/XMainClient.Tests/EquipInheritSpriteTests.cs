/*
 * Drives the equipment inherit, psychic infusion, reforge, authenticate and unseal panels, and the
 * sprite equipment and sprite advance panels, against a local GameServer. Tests seed the role or
 * bag through GameStart and open a dialog by unloading and loading its singleton. They click UI
 * nodes by path and decode the request frame the client sent. Replies are either queued ahead of
 * the click or answered with ReplyWithChange, which sends the item change before the reply. The
 * asserts then read labels, sprites and document state after polling frames. Dispose unloads every
 * shared dialog singleton so that state left by one test cannot leak into the next.
 */
using System;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EquipInheritSpriteTests : IDisposable
	{
		/// <summary>
		/// Rpc message types for infusion, stone return and unseal; requests and queued replies are
		/// matched by these values.
		/// </summary>
		private const uint InjectRpc = 59920u;

		private const uint ReturnRpc = 38853u;

		private const uint DesealRpc = 51166u;

		/// <summary>
		/// Bag uids for the helm and boots built by Equip; asserts compare sent uids against these.
		/// </summary>
		private const ulong Helm = 60UL;

		private const ulong Boots = 61UL;

		// A piece of equipment as the server sends it, at the infusion level given.
		private static Item Equip(ulong uid, int itemID, int psychicLevel)
		{
			// Built with count 1, with psychicLevel copied in so a test can start the helm at any
			// infusion level.
			Item equip = GameStart.Item(uid, itemID, 1);
			equip.psychicLevel = (uint)psychicLevel;
			return equip;
		}

		/// <summary>
		/// Uid of the Dragon Pearl stack used as the infusion cost (item 2102).
		/// </summary>
		private const ulong Pearls = 72UL;

		// The item system with the psychic panel shown beside the equipment list.
		private static Transform OpenPsychicPanel()
		{
			ItemSystemDlg dlg = ItemSystemDlg.singleton;
			// UnLoad then Load rebuilds the dialog, so widgets from an earlier test are not
			// reused.
			dlg.UnLoad();
			dlg.Load();
			dlg.SetVisible(true, true);
			// Opens the psychic handler as the right-side view; only after this does its
			// PanelObject exist to return.
			dlg.ShowRightPopView(dlg._equipInjectPsychicHandler);
			return dlg._equipInjectPsychicHandler.PanelObject.transform;
		}

		private static T Sent<T>(GameServer.GameServer server, uint type)
		{
			// Waits up to 5000 ms for a frame of the given type and parses its payload as T.
			return GameStart.Message<T>(server.WaitFor(type, 5000).Data);
		}

		private const uint InheritRpc = 16830u;

		private const uint ReforgeRpc = 32191u;

		// The inherit page of the role in the hall.
		private static Transform OpenInheritPage(GameServer.GameServer server, RoleAllInfo role)
		{
			// The role must be logged in and in the hall scene before the inherit dialog loads,
			// because the page builds its list from the bag present at load time.
			GameStart.Login(server, role);
			GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			EquipCreateDlg dlg = EquipCreateDlg.singleton;
			dlg.UnLoad();
			dlg.Load();
			// The page transform is taken from the handler before SetVisible. Callers find rows
			// through it after the dialog is shown.
			Transform page = dlg.m_equipInheritHandler.PanelObject.transform;
			dlg.SetVisible(true, true);
			return page;
		}

		/// <summary>
		/// Collects only children whose own activeSelf is true, in child order, so hidden template
		/// or pooled rows are skipped.
		/// </summary>
		private static System.Collections.Generic.List<Transform> Shown(Transform parent)
		{
			System.Collections.Generic.List<Transform> shown = new System.Collections.Generic.List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				if (parent.GetChild(i).gameObject.activeSelf)
				{
					shown.Add(parent.GetChild(i));
				}
			}
			return shown;
		}

		private static string[] Suits(Transform page)
		{
			// Takes the first shown type group under TypeList/Table and returns the SelectLab text
			// of each shown suit in its ChildList, in display order.
			return Shown(Shown(page.Find("TypeList/Table"))[0].Find("ChildList")).ConvertAll(t => GameStart.Label(t, "SelectLab")).ToArray();
		}

		[Fact]
		public void InheritSendsTheChosenEquipmentAndTheClassFilterLimitsTheSuits()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// A level 40 warrior with a helm in the bag.
				Transform page = OpenInheritPage(server, GameStart.Role(40u, 1u, Equip(Helm, 2103, 0)));
				// Row 0 of the wrap list is the only equipment row here, the helm.
				Transform row = GameStart.Row(page.Find("ItemList/WrapContent"), 0);
				// Class 1 shows "Warrior". Its own suit comes before the all-class "Helm" suit,
				// and the row names the result item "Warlord Helm".
				Assert.Equal(new[] { "Warrior", "Warrior Helm", "Helm", "Warlord Helm" }, new[] { GameStart.Label(page, "Prof/V"), Suits(page)[0], Suits(page)[1], GameStart.Label(row, "Name") });
				// The failure reply is queued before the click so that the sent request is
				// answered at once with ERR_FAILED.
				server.QueueReply(InheritRpc, GameStart.Bytes(new ItemInheritRes { errorCode = ErrorCode.ERR_FAILED }));
				row.Find("BtnInherit").gameObject.SendMessage("OnClick");
				ItemInheritArg arg = Sent<ItemInheritArg>(server, InheritRpc);
				// The request carries the chosen helm uid and inherit type 2.
				Assert.Equal(new object[] { Helm, 2u }, new object[] { arg.itemUID, arg.inheritType });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));

				Transform menu = page.Find("EquipSetProfFrame");
				// Clicking the class field opens EquipSetProfFrame, which lists three class
				// entries.
				page.Find("Prof/Bg").gameObject.SendMessage("OnClick");
				Assert.Equal(3, Shown(menu.Find("List")).Count);
				Shown(menu.Find("List"))[1].gameObject.SendMessage("OnClick");
				// Picking the second entry sets CurProf to 2. The class label and the row's result
				// name follow the filter, and only one suit stays listed.
				Assert.Equal(new object[] { 2, "Archer", "Guardian Helm" }, new object[] { XEquipInheritDoc.Doc.CurProf, GameStart.Label(page, "Prof/V"), GameStart.Label(row, "Name") });
				Assert.Single(Suits(page));
			}
		}

		// The inherit reply's item change turns the worn helm into the Warlord Helm where it is worn:
		// the inherit row loses its dot and finds no Knight Helm to give up, and the psychic and
		// reforge panels show the new helm and send its uid.
		[Fact]
		public void AnItemNoticeChangesTheWornHelmForTheInheritPsychicAndReforgePanels()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Item 70 (2111 ×9) and item 71 (2100 ×5000) cover the inherit costs, so the red dot
			// can show.
			RoleAllInfo role = GameStart.Role(40u, 1u, GameStart.Item(70UL, 2111, 9), GameStart.Item(71UL, 2100, 5000));
			// Added to Bag.Equips and not to the carried items, so the helm is worn.
			role.Bag.Equips.Add(Equip(Helm, 2103, 0));
			Transform row = GameStart.Row(OpenInheritPage(server, role).Find("ItemList/WrapContent"), 0);
			GameObject dot = row.Find("RedPoint").gameObject;
			Assert.True(dot.activeSelf);
			GameStart.Click(row, "BtnInherit");
			GameServer.ReceivedFrame request = GameStart.Request(server, InheritRpc);
			Assert.Equal(Helm, GameStart.Message<ItemInheritArg>(request.Data).itemUID);
			// The item change turns the worn helm uid into item 2132 before the reply is handled.
			// That clears the dot and leaves nothing to inherit from.
			GameStart.ReplyWithChange(server, request, new ItemInheritRes(), Equip(Helm, 2132, 0));
			Assert.True(GameStart.FramesUntil(() => !dot.activeSelf));
			GameStart.Click(row, "BtnInherit");
			GameStart.TipIs("No equipment to inherit");
			// The second click only shows a tip, so exactly one inherit request reaches the
			// server.
			Assert.Equal(1, GameStart.Count(server, InheritRpc));

			// The item list shows carried equipment only: the worn helm is chosen by its uid, as a
			// tooltip button would choose it.
			Transform panel = OpenPsychicPanel();
			// The second argument 0 and false are passed as they stand. The uid alone picks the
			// worn helm even though the panel list has no row for it.
			EquipInjectPsychicDocument.Doc.SelectEquip(Helm, 0UL, false);
			Assert.Equal("Warlord Helm", GameStart.Label(panel, "Top/Name"));
			GameStart.Click(panel, "InjectBtn");
			// The infusion request carries the worn helm uid that SelectEquip chose.
			Assert.Equal(Helm, Sent<EquipInjectPsychicArg>(server, InjectRpc).uid);
			// Reforge is selected the same way, by uid. The icon and the sent equipUid both
			// reflect the changed item.
			XEquipReforgeDoc.Doc.SelectEquip(Helm);
			Transform reforge = ItemSystemDlg.singleton._equipReforgeHandler.PanelObject.transform;
			Assert.Equal("icon_warlord_helm", GameStart.Sprite(reforge, "Top/SmeltItem/Icon"));
			GameStart.Click(reforge, "Bottom/ReforgeBtn");
			Assert.Equal(Helm, Sent<EquipReforgeArg>(server, ReforgeRpc).equipUid);
		}

		// A suit's dot needs every cost item and the cost equipment worn; a class's own suits come
		// before the suits of every class.
		[Fact]
		public void AnInheritDotNeedsTheCostsAndTheWornEquipment()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Only one of item 70 is carried at first, too few for either suit, so no dot shows
			// before the change.
			RoleAllInfo role = GameStart.Role(40u, 1u, GameStart.Item(70UL, 2111, 1));
			role.Bag.Equips.Add(Equip(Helm, 2103, 0));
			GameStart.Login(server, role);
			GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			// Entry 0 of the inherit data is the "Equipment" tab; its dot state is read from the
			// tab and from each suit in Get(class).
			EquipInheritData equip = XEquipInheritDoc.Doc.EquipInheritDataList[0];
			Assert.Equal(new object[] { "Equipment", false }, new object[] { equip.TabName, equip.HadRedPoint });
			// The end of an item change checks the dots again.
			GameStart.ChangeItems(server, () => equip.HadRedPoint, GameStart.Item(70UL, 2111, 4));
			// For class 1, suit 0 still lacks something while suit 1 is now met, so only the
			// second suit carries a dot.
			Assert.Equal(new[] { false, true }, new[] { equip.Get(1u)[0].HadRedPoint, equip.Get(1u)[1].HadRedPoint });
			// Logs in again with enough cost items but no worn equipment, which shows the worn
			// equipment is also required for the dot.
			role.Bag.Items[0].itemCount = 4u;
			role.Bag.Equips.Clear();
			GameStart.Login(server, role);
			GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			Assert.False(equip.HadRedPoint);
			// Class 2 lists only the suit of tab type 1, the all-class suit, because it has no
			// suits of its own.
			Assert.Equal(new uint[] { 1u }, equip.Get(2u).ConvertAll(suit => suit.TabType).ToArray());
		}

		// A sprite equipment attribute is graded by where its value falls in the range its item's
		// power weights give (attribute 1 is worth 2 power a point: 100|300 gives 50..150).
		[Fact]
		public void SpriteEquipAttributesAreColouredAndMarkedByTheirPlaceInTheRange()
		{
			GameStart.Start();
			// 140 falls near the top of 50..150, so it is graded with the highest colour d04aff
			// and marked as treasure.
			SpriteEquipSingleRanAttr high = new SpriteEquipSingleRanAttr(1u, 1u, 140u);
			high.SetRange(3101u);
			// 60 sits low in the same range, so it gets the lowest colour ffffff and no treasure
			// mark.
			SpriteEquipSingleRanAttr low = new SpriteEquipSingleRanAttr(1u, 1u, 60u);
			low.SetRange(3101u);
			SpriteEquipSingleRanAttr unknown = new SpriteEquipSingleRanAttr(1u, 1u, 60u);
			// Item 9999 has no weight row, so the range stays 0..0.
			unknown.SetRange(9999u);
			// Attribute 4 has no weight in item 3101's row, so its Max also stays 0.
			SpriteEquipSingleRanAttr ground = new SpriteEquipSingleRanAttr(4u, 1u, 60u);
			ground.SetRange(3101u);
			Assert.Equal(new object[] { 50u, 150u, "d04aff", true }, new object[] { high.Min, high.Max, high.ColorStr, high.IsTreasure });
			Assert.Equal(new object[] { "ffffff", false }, new object[] { low.ColorStr, low.IsTreasure });
			Assert.Equal(new object[] { 0u, 0u, false, 0u, false }, new object[] { unknown.Min, unknown.Max, unknown.IsTreasure, ground.Max, ground.IsTreasure });
			// With no range, the colour is the lowest quality's.
			Assert.Equal(new[] { "ffffff", "ffffff" }, new[] { unknown.ColorStr, ground.ColorStr });

			XSpriteEquipItem item = XDataPool<XSpriteEquipItem>.GetData();
			item.Init();
			item.randomAttrInfo.RandAttr.Add(high);
			item.changeAttr.Add(new XItemChangeAttr { AttrID = 1u, AttrValue = 10u });
			// GetPPT gives 20 from the change attribute alone (10 points × 2). The random
			// attribute gives 280 (140 × 2). ToPPTString returns an empty string for a null
			// argument here.
			Assert.Equal(new object[] { 20u, string.Empty, 280.0 }, new object[] { item.GetPPT(null), item.ToPPTString(null), item.randomAttrInfo.GetPPt(null) });
			// Recycle returns the item to the pool and clears its lists. The next GetData hands
			// back the same instance with RandAttr empty.
			item.Recycle();
			Assert.Same(item, XDataPool<XSpriteEquipItem>.GetData());
			Assert.Empty(item.randomAttrInfo.RandAttr);
		}

		[Fact]
		public void InfusingTheChosenEquipmentSendsTheRequestAndTheReplyShowsTheNewLevelAndReturnDoesTheSame()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Helm at level 2 and 4 Dragon Pearls; one infusion costs 2, so the cost label
				// shows 4/2 in green.
				GameStart.AddItems(server, Equip(Helm, 2103, 2), GameStart.Item(Pearls, 2102, 4));
				Transform panel = OpenPsychicPanel();
				// Presses the first equipment row, which selects the helm for the panel.
				GameStart.PressEquip(0);
				Assert.Equal(new[] { "Knight Helm", "2", "Dragon Pearl [00ff00]4[-]/2", string.Empty }, new[] { GameStart.Label(panel, "Top/Name"), GameStart.Label(panel, "Top/Level"), GameStart.Label(panel, "Cost"), GameStart.Label(panel, "Result") });

				GameStart.Click(panel, "InjectBtn");
				GameServer.ReceivedFrame request = GameStart.Request(server, InjectRpc);
				EquipInjectPsychicArg inject = GameStart.Message<EquipInjectPsychicArg>(request.Data);
				// operatorType 1 is the infusion and ticketUID 0 means no ticket item is used; the
				// uid is the selected helm.
				Assert.Equal(new object[] { 1u, Helm, 0UL }, new object[] { inject.operatorType, inject.uid, inject.ticketUID });
				// The server's item change raises the level and takes the pearls before its reply.
				GameStart.ReplyWithChange(server, request, new EquipInjectPsychicRes(), Equip(Helm, 2103, 3), GameStart.Item(Pearls, 2102, 2));
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(panel, "Result") == "Psychic infusion raised 1 level(s)"));
				Assert.Equal(new[] { "3", "Dragon Pearl [00ff00]2[-]/2" }, new[] { GameStart.Label(panel, "Top/Level"), GameStart.Label(panel, "Cost") });

				GameStart.Click(panel, "ReturnBtn");
				request = GameStart.Request(server, ReturnRpc);
				Assert.Equal(Helm, GameStart.Message<ReturnPsychicStoneArg>(request.Data).uid);
				// The return resets the helm to level 0 and brings the pearl count to 5, and the
				// panel redraws from these values.
				GameStart.ReplyWithChange(server, request, new ReturnPsychicStoneRes(), Equip(Helm, 2103, 0), GameStart.Item(Pearls, 2102, 5));
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(panel, "Top/Level") == "0"));
				Assert.Equal("Dragon Pearl [00ff00]5[-]/2", GameStart.Label(panel, "Cost"));
			}
		}

		[Fact]
		public void AFailedInfusionShowsTheFailureAnErrorOnlyATipAndTooFewPearlsSendNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.AddItems(server, Equip(Helm, 2103, 1), GameStart.Item(Pearls, 2102, 2));
				Transform panel = OpenPsychicPanel();
				GameStart.PressEquip(0);
				// ERR_TICKETPYSCHICFAIL is treated as a failed roll and written into the Result
				// label, not shown as a tip.
				server.QueueReply(InjectRpc, GameStart.Bytes(new EquipInjectPsychicRes { errorCode = ErrorCode.ERR_TICKETPYSCHICFAIL }));
				GameStart.Click(panel, "InjectBtn");
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(panel, "Result") == "Psychic infusion failed"));

				GameStart.HideTip();
				// Any other error, such as ERR_EUQIPSAMEBUFF, only raises a tip. The Result label
				// keeps the earlier failure text.
				server.QueueReply(InjectRpc, GameStart.Bytes(new EquipInjectPsychicRes { errorCode = ErrorCode.ERR_EUQIPSAMEBUFF }));
				GameStart.Click(panel, "InjectBtn");
				GameStart.TipIs("The equipment already had this stunt");
				Assert.Equal("Psychic infusion failed", GameStart.Label(panel, "Result"));

				// Drops the pearls to 1, below the 2 needed. The following click must be refused
				// on the client.
				GameStart.ChangeItems(server, () => XBagDocument.BagDoc.GetItemCount(2102) == 1UL, GameStart.Item(Pearls, 2102, 1));
				GameStart.Click(panel, "InjectBtn");
				Assert.Equal("Not enough Dragon Pearl", GameStart.TipText);
				// Three frames give any stray request time to arrive. The count stays at the two
				// requests sent before the pearls ran short.
				GameStart.Frames(3);
				Assert.Equal(2, GameStart.Count(server, InjectRpc));
			}
		}

		[Fact]
		public void EquipmentThatCannotTakeInfusionIsNotSelected()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			GameStart.AddItems(server, Equip(Helm, 2103, 0), Equip(Boots, 2104, 0));
			Transform panel = OpenPsychicPanel();
			GameStart.PressEquip(0);
			// The boots (2104) cannot take infusion. Pressing them raises a tip and the helm stays
			// selected.
			GameStart.PressEquip(1);
			Assert.Equal("This equipment cannot take psychic infusion", GameStart.TipText);
			Assert.Equal(new object[] { Helm, "Knight Helm" }, new object[] { EquipInjectPsychicDocument.Doc.SelectUid, GameStart.Label(panel, "Top/Name") });
		}

		[Fact]
		public void PsychicTablesGiveTheLoopLevelTheRowAndTheEffect()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			GameStart.AddItems(server, Equip(Helm, 2103, 2));
			XItem helm = XBagDocument.BagDoc.GetItemByUID(Helm);
			EquipInjectPsychicDocument doc = EquipInjectPsychicDocument.Doc;
			// Quality 4 slot 1: the highest protected level; quality 2 slot 3: the first row with both protections.
			Assert.Equal(new[] { 3, 4, -1 }, new[] { doc.GetLoopMaxLevel(4u, 1u), doc.GetLoopMaxLevel(2u, 3u), doc.GetLoopMaxLevel(4u, 2u) });
			// The helm's row for its current level 2 has Protect {1, 0}.
			Assert.Equal(new uint[] { 1u, 0u }, doc.GetEquipPsyRow(helm).Protect);
			// A row is looked up for level 7, and none exists, so null comes back.
			Assert.Null(doc.GetEquipPsyRow(helm, 7));
			Assert.NotNull(doc.GetItemPsyRow(2102u));
			string path;
			// Level 2 has no effect, so false is returned. Level 5 gets the low effect path and
			// level 9 the high one.
			Assert.False(doc.GetEffectPath(2u, out path));
			Assert.True(doc.GetEffectPath(5u, out path));
			Assert.Equal("Effects/psychic_low", path);
			doc.GetEffectPath(9u, out path);
			Assert.Equal("Effects/psychic_high", path);
		}

		private const uint AuthenRpc = 44849u;

		// A bound helm, with the random attributes given.
		private static Item BoundHelm(bool bound, params AuthenticAttr[] attrs)
		{
			Item helm = GameStart.Item(Helm, 2103, 1);
			// isbind drives the Bind mark on the tooltip; an empty ItemAuthentic means the helm
			// has no attributes yet.
			helm.isbind = bound;
			helm.authentic = new ItemAuthentic();
			helm.authentic.attrs.AddRange(attrs);
			return helm;
		}

		[Fact]
		public void AuthenticateAndUnsealSendTheirRequestsForTheEquipmentAndItsTooltipShowsTheResult()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			GameStart.AddItems(server, BoundHelm(true));
			ItemSystemDlg.singleton.UnLoad();
			// Unloaded but not loaded again before showing; SetVisible alone builds the dialog
			// from a clean state.
			ItemSystemDlg.singleton.SetVisible(true, true);
			GameStart.PressEquip(0);
			Transform tip = EquipTooltipDlg.singleton.uiBehaviour.m_MainToolTip.transform;
			// An unauthenticated bound helm offers Authenticate and Unseal and shows the Bind
			// mark.
			Assert.Equal(new object[] { "Authenticate", "Unseal", true }, new object[] { GameStart.Label(tip, "Buttons/Button0/Text"), GameStart.Label(tip, "Buttons/Button1/Text"), GameStart.Shown(tip, "TopFrame/Bind") });

			GameStart.Click(tip, "Buttons/Button0");
			GameServer.ReceivedFrame request = GameStart.Request(server, AuthenRpc);
			Assert.Equal(Helm, GameStart.Message<AuthenticateEquipArg>(request.Data).uid);
			// The rolled attribute the server returns: Attack +30 at quality 1, which the tooltip
			// draws in green.
			AuthenticAttr rolled = new AuthenticAttr { type = 1u, num1 = 1u, num2 = 30u, quality = 1u };
			GameStart.ReplyWithChange(server, request, new AuthenticateEquipRes(), BoundHelm(true, rolled));
			// The attribute frame exists only after the changed helm arrives, so the test polls
			// for a shown AttrFrameTpl child.
			Assert.True(GameStart.FramesUntil(() => ActiveChild(tip.Find("ScrollPanel"), "AttrFrameTpl") != null));
			Transform attrs = ActiveChild(tip.Find("ScrollPanel"), "AttrFrameTpl");
			Assert.Equal(new[] { "Random attributes", "[00ff00]Attack[-]", "[00ff00]+30[-]" }, new[] { GameStart.Label(attrs, "Title"), GameStart.Label(attrs, "Attr0/Text"), GameStart.Label(attrs, "Attr0/Value") });
			// Once the helm has attributes, the Authenticate button is hidden.
			Assert.False((tip.Find("Buttons/Button0").GetComponent("XUIButton") as IXUIButton).IsVisible());

			GameStart.HideTip();
			// The first unseal is answered by a queued ERR_FAILED, which gives only a tip.
			server.QueueReply(DesealRpc, GameStart.Bytes(new RelieveItemRes { errorcode = ErrorCode.ERR_FAILED }));
			GameStart.Click(tip, "Buttons/Button1");
			Assert.Equal(Helm, GameStart.Message<RelieveItemArg>(GameStart.Request(server, DesealRpc).Data).uid);
			GameStart.TipIs("Operation failed");
			GameStart.Click(tip, "Buttons/Button1");
			// The second unseal request is frame index 1 of its type. Its reply carries an unbound
			// helm, which removes the Bind mark and hides the Unseal button.
			GameStart.ReplyWithChange(server, GameStart.Request(server, DesealRpc, 1), new RelieveItemRes(), BoundHelm(false, rolled));
			Assert.True(GameStart.FramesUntil(() => !GameStart.Shown(tip, "TopFrame/Bind")));
			Assert.False((tip.Find("Buttons/Button1").GetComponent("XUIButton") as IXUIButton).IsVisible());
		}

		private const uint SpriteChangedNtf = 197u;

		// A sprite as the server sends it, wearing the equipment given as (uid, item, slot).
		private static SpriteInfo Sprite(ulong uid, uint breakNum, params ulong[] equips)
		{
			// SpriteID 3001 with evolution 7 and power 1200; only uid and BreakNum change between
			// calls.
			SpriteInfo sprite = new SpriteInfo { uid = uid, SpriteID = 3001u, BreakNum = breakNum, EvolutionLevel = 7u, PowerPoint = 1200u };
			// Reads equips in triples of (uid, item id, slot). Leftover values that do not make a
			// full triple are ignored.
			for (int i = 0; i + 2 < equips.Length; i += 3)
			{
				sprite.Equips.Add(new SpriteEquipBrief { uid = equips[i], itemID = (uint)equips[i + 1], pos = (uint)equips[i + 2] });
			}
			return sprite;
		}

		private static void PushSprites(GameServer.GameServer server, params SpriteInfo[] sprites)
		{
			SpriteChanged changed = new SpriteChanged();
			changed.sprites.AddRange(sprites);
			// Records the list size first, so the wait can also require that the list has not
			// shrunk after the push.
			int before = XSpriteSystemDocument.Doc.SpriteList.Count;
			Assert.True(server.Push(SpriteChangedNtf, GameStart.Bytes(changed)));
			// Waits until the document's last change is this push, matching the count and first
			// uid, so an older change cannot satisfy the wait.
			Assert.True(GameStart.FramesUntil(() => XSpriteSystemDocument.Doc.LastSpriteChange != null && XSpriteSystemDocument.Doc.LastSpriteChange.sprites.Count == sprites.Length && XSpriteSystemDocument.Doc.LastSpriteChange.sprites[0].uid == sprites[0].uid && XSpriteSystemDocument.Doc.SpriteList.Count >= before));
		}

		[Fact]
		public void TheSpriteEquipPanelDrawsWhatThePushedSpriteWearsAndAnEmptySlotGivesATip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSpriteEquipHandler panel = null;
				// EnsureCreate builds the handler on a fresh GameObject named like the dialog and
				// assigns it to panel.
				DlgHandlerBase.EnsureCreate(ref panel, new GameObject("SpriteSystemDlg"), null, true);
				// Sprite 9 wears item 90 (3101) in slot 1, so the panel should draw a cell named
				// for that item.
				PushSprites(server, Sprite(9UL, 0u, 90UL, 3101UL, 1UL));
				Transform cell = panel.PanelObject.transform.Find("equip3101");
				Assert.Equal("icon_sprite_claw", (cell.Find("Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
				// SpriteEquipBag is indexed by slot, so index 1 holds the worn item 90.
				Assert.Equal(90UL, XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite().SpriteEquipBag[1].uid);
				// Part0 is slot 0, which is empty here, so clicking it gives the empty-slot tip.
				panel.PanelObject.transform.Find("Part0/Bg").gameObject.SendMessage("OnClick");
				Assert.Equal("This slot is empty: sprite equipment drops in the sprite dungeons", GameStart.TipText);
			}
		}

		private const uint SpriteOperationRpc = 62961u;

		// The advance panel of a tier 0 Moon Owl (max HP aptitude 10..50), with an Ember Fox to give
		// up and the reforge stones given in the bag.
		private static SpriteAdvanceHandler OpenAdvance(GameServer.GameServer server, int stones)
		{
			SpriteInfo owl = Sprite(9UL, 0u);
			owl.AttrID.Add(1u);
			// Adds attribute 1 with value 30 to the Moon Owl; the result grid reads its rows from
			// these attributes.
			owl.AddValue.Add(30.0);
			SpriteInfo fox = Sprite(10UL, 0u);
			// The second sprite is changed to item 3002, the Ember Fox, which the advance cost
			// slot shows as the sprite to give up.
			fox.SpriteID = 3002u;
			PushSprites(server, owl, fox);
			// Stone count is a parameter: 2 meets the cost shown and 1 falls short.
			GameStart.AddItems(server, GameStart.Item(71UL, 2111, stones));
			SpriteAdvanceHandler panel = null;
			DlgHandlerBase.EnsureCreate(ref panel, new GameObject("SpriteSystemDlg"), null, true);
			return panel;
		}

		[Fact]
		public void AdvanceSendsTheSpritesGivenUpAnErrorShowsItsTipAndTheReplyShowsTheNewTierWithTheEffect()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				SpriteAdvanceHandler panel = OpenAdvance(server, 2);
				Transform t = panel.PanelObject.transform;
				Transform slot = t.Find("CostRoot/NeedOne/slotPos1/SpriteTpl");
				Assert.True(t.Find("CostRoot/NeedOne").gameObject.activeSelf);
				Assert.Equal(new[] { "icon_sprite_fox", "Reforge Stone  2", "[d04aff]Moon Owl", "Power 1200" }, new[] { (slot.Find("Icon/Icon").GetComponent("XUISprite") as IXUISprite).spriteName, GameStart.Label(t, "CostRoot/costItem1/ICON/many"), GameStart.Label(t, "SpriteAvatarHandler/Message/Name"), GameStart.Label(t, "SpriteAvatarHandler/Message/Power") });
				Transform attr = t.Find("ResultPanel/Grid").GetChild(0);
				// At tier 0 the max HP limit shows 50 (+0%), and the next tier would show 75
				// (+50%).
				Assert.Equal(new[] { "Max HP limit", "50(+0%)", "75(+50%)" }, new[] { GameStart.Label(attr, "Now"), GameStart.Label(attr, "Now/NowValue"), GameStart.Label(attr, "AfterValue") });

				GameStart.HideTip();
				server.QueueReply(SpriteOperationRpc, GameStart.Bytes(new SpriteOperationRes { errorcode = ErrorCode.ERR_FAILED }));
				GameStart.Click(t, "Empty/BtnObtain");
				SpriteOperationArg arg = Sent<SpriteOperationArg>(server, SpriteOperationRpc);
				// The advance request names sprite 9 as the target and sprite 10 as the first
				// sprite given up.
				Assert.Equal(new object[] { SpriteType.Sprite_Advance, 9UL, 10UL }, new object[] { arg.Type, arg.uid, arg.uids[0] });
				GameStart.TipIs("Operation failed");
				GameObject fx = t.Find("CostRoot/NeedOne/OneFx").gameObject;
				// After the failure the values stay as they were and the effect object stays off.
				Assert.Equal(new object[] { "50(+0%)", false }, new object[] { GameStart.Label(attr, "Now/NowValue"), fx.activeSelf });

				// The server sends the advanced sprite, then its reply.
				GameStart.Click(t, "Empty/BtnObtain");
				SpriteInfo advanced = Sprite(9UL, 1u);
				advanced.AttrID.Add(1u);
				advanced.AddValue.Add(30.0);
				SpriteChanged changed = new SpriteChanged();
				changed.sprites.Add(advanced);
				// The changed sprite is pushed before the reply so that the reply handler sees
				// tier 1. The effect then turns on and the rows move to 75 now and 100 next.
				Assert.True(server.Push(SpriteChangedNtf, GameStart.Bytes(changed)));
				Assert.True(server.ReplyTo(GameStart.Request(server, SpriteOperationRpc, 1), GameStart.Bytes(new SpriteOperationRes())));
				Assert.True(GameStart.FramesUntil(() => fx.activeInHierarchy));
				Assert.Equal(new[] { "75(+50%)", "100(+100%)" }, new[] { GameStart.Label(attr, "Now/NowValue"), GameStart.Label(attr, "AfterValue") });
			}
		}

		[Fact]
		public void TooFewMaterialsShowTheLackTipInsteadOfSending()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				SpriteAdvanceHandler panel = OpenAdvance(server, 1);
				Transform t = panel.PanelObject.transform;
				// With one stone against a cost of 2, the count is drawn in red DC143C.
				Assert.Equal("[DC143C]Reforge Stone  2", GameStart.Label(t, "CostRoot/costItem1/ICON/many"));
				t.Find("Empty/BtnObtain").gameObject.SendMessage("OnClick");
				Assert.Equal("Not enough materials", GameStart.TipText);
				// Nothing of the operation type arrives within 200 ms, so the click was stopped on
				// the client.
				Assert.Null(server.WaitFor(SpriteOperationRpc, 200));
			}
		}

		private const ulong Charm = 95UL;

		// A sprite charm comes into the bag with one random attack attribute of 90 (its range is 40..100).
		private static XSpriteEquipItem BagCharm(GameServer.GameServer server, ulong uid = Charm)
		{
			Item charm = GameStart.Item(uid, 3102, 1);
			charm.authentic = new ItemAuthentic();
			// One Attack attribute of value 90; the tooltip shows it with the range 40..100.
			charm.authentic.attrs.Add(new AuthenticAttr { type = 1u, num1 = 1u, num2 = 90u });
			GameStart.AddItems(server, charm);
			// The bag stores the charm as an XSpriteEquipItem, so the cast returns the typed
			// object tests inspect.
			return (XSpriteEquipItem)XBagDocument.BagDoc.GetItemByUID(uid);
		}

		private static Transform ActiveChild(Transform parent, string prefix)
		{
			// Returns the first shown child whose name starts with the prefix, or null when none
			// is shown.
			return Shown(parent).Find(t => t.name.StartsWith(prefix));
		}

		[Fact]
		public void TheSpriteEquipTooltipShowsAttributesAndSuitAndItsButtonsSendTheirRequests()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Registers the sprite change notice handler before the push so that the push is
				// processed.
				Protocol.RegistProtocol(new PtcG2C_SpriteChangedNtf());
				PushSprites(server, Sprite(9UL, 0u, 90UL, 3101UL, 1UL));
				XSpriteEquipItem charm = BagCharm(server);
				XSingleton<UiUtility>.singleton.ShowTooltipDialog(charm, null, null, true, 0u, false);
				SpriteEquipToolTipDlg dlg = SpriteEquipToolTipDlg.singleton;
				Transform tip = dlg.uiBehaviour.m_MainToolTip.transform;
				Transform attrs = ActiveChild(tip.Find("ScrollPanel"), "AttrFrameTpl");
				// The worn claw and this charm make two of the three pieces.
				Transform suit = tip.Find("ScrollPanel/SuitFrame");
				// The worn claw (3101) and this charm count as 2 of 3 pieces. The 2-piece bonus is
				// shown as met and the 3-piece line is greyed.
				Assert.Equal(new[] { "Slot", "Charm", "Random attributes", "[38c2ff]Attack[-]", "(2/3)", "[fece00]2 pieces[-]", "[ffffff]Attack+50[-]", "[808080]3 pieces[-]" }, new[] { GameStart.Label(tip, "TopFrame/Label2"), GameStart.Label(tip, "TopFrame/Label2/Value"), GameStart.Label(attrs, "Title"), GameStart.Label(attrs, "Attr0/Text"), GameStart.Label(suit, "Title"), GameStart.Label(suit, "Attr0/Text"), GameStart.Label(suit, "Attr0/Value"), GameStart.Label(suit, "Attr1/Text") });
				Assert.Contains("90 [40 - 100]", GameStart.Label(attrs, "Attr0/Value"));
				Assert.Equal(new[] { "Equip", "Sell" }, new[] { GameStart.Label(tip, "Buttons/Button0/Text"), GameStart.Label(tip, "Buttons/Button1/Text") });

				tip.Find("Buttons/Button0").gameObject.SendMessage("OnClick");
				SpriteOperationArg wear = Sent<SpriteOperationArg>(server, SpriteOperationRpc);
				// Equip sends a wear request for the selected sprite 9 with the charm uid, and the
				// tooltip closes.
				Assert.Equal(new object[] { SpriteType.Sprite_WearEquip, 9UL, Charm }, new object[] { wear.Type, wear.uid, wear.uids[0] });
				Assert.False(dlg.IsVisible());

				XSingleton<UiUtility>.singleton.ShowTooltipDialog(charm, null, null, true, 0u, false);
				// Sell request type; a failed reply is queued so that the sale gives the failure
				// tip and leaves the charm in place.
				server.QueueReply(71701u, GameStart.Bytes(new SellItemRes { errorcode = ErrorCode.ERR_FAILED }));
				tip.Find("Buttons/Button1").gameObject.SendMessage("OnClick");
				SellItemArg sell = Sent<SellItemArg>(server, 71701u);
				// A single charm is sold with count 1.
				Assert.Equal(new object[] { Charm, 1u }, new object[] { sell.uid, sell.count });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));

				// What the selected sprite wears gets the take-off row instead.
				XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite().SpriteEquipBag[1], null, null, true, 0u, false);
				Assert.Equal("Take off", GameStart.Label(tip, "Buttons/Button0/Text"));
				Assert.False((tip.Find("Buttons/Button1").GetComponent("XUIButton") as IXUIButton).IsVisible());
				tip.Find("Buttons/Button0").gameObject.SendMessage("OnClick");
				// Waits for the second operation frame, then decodes the latest one, the take-off
				// request naming item 90.
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == SpriteOperationRpc).Count == 2));
				SpriteOperationArg off = GameStart.Message<SpriteOperationArg>(server.Received.FindLast(f => f.Type == SpriteOperationRpc).Data);
				Assert.Equal(new object[] { SpriteType.Sprite_TakeOffEquip, 90UL }, new object[] { off.Type, off.uids[0] });
			}
		}

		// The sprite equipment bag.
		private static XSpriteEquipBagHandler OpenSpriteBag()
		{
			// The bag prefab is created first because EnsureCreate needs a parent object for the
			// handler.
			GameObject parent = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/GameSystem/SpriteSystem/SpriteBag");
			XSpriteEquipBagHandler bag = null;
			DlgHandlerBase.EnsureCreate(ref bag, parent, null, true);
			return bag;
		}

		[Fact]
		public void TheSpriteEquipBagListsTheEquipmentMarksTheStrongerAndCountsAgainstTheVipLimit()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Protocol.RegistProtocol(new PtcG2C_SpriteChangedNtf());
				// With VIP level 1 and 5 expansion slots, the bag limit shows 35.
				XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).VipLevel = 1u;
				XBagDocument.BagDoc.BagExpand.Add(new BagExpandData { Type = BagType.EquipBag, ExpandNum = 5u });
				BagCharm(server);
				XSpriteEquipBagHandler bag = OpenSpriteBag();
				Transform t = bag.PanelObject.transform;
				// One charm against a limit of 35.
				Assert.Equal("1[-]/35", GameStart.Label(t, "BagNum"));
				Transform cell = t.Find("Items/ScrollView/WrapContent/equip3102");
				// No sprite is there to wear it, so it is not marked stronger until one is pushed.
				Assert.Null(ActiveChild(cell.Find("Icon"), "ItemMorePowerfulTip2"));
				PushSprites(server, Sprite(9UL, 0u, 90UL, 3101UL, 1UL));
				Assert.NotNull(ActiveChild(cell.Find("Icon"), "ItemMorePowerfulTip2"));

				// Clicked, it opens beside nothing: the sprite wears nothing in the charm's slot.
				cell.Find("Icon").gameObject.SendMessage("OnClick");
				// The compare tooltip stays hidden because the sprite wears nothing in the charm's
				// slot.
				Assert.False(SpriteEquipToolTipDlg.singleton.uiBehaviour.m_CompareToolTip.activeSelf);
			}
		}

		[Fact]
		public void TheBagCountTurnsRedAtTheLimitAndStaysWithoutAVipRow()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			XRechargeDocument recharge = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
			// VIP level 2 with no expansion gives a limit of 2. Two charms fill it, so the count
			// turns red ff4366.
			recharge.VipLevel = 2u;
			BagCharm(server);
			BagCharm(server, 96UL);
			XSpriteEquipBagHandler bag = OpenSpriteBag();
			Assert.Equal("[ff4366]2[-]/2", GameStart.Label(bag.PanelObject.transform, "BagNum"));
			// VIP level 7 gives the same 2/2 after a refresh, so a level without a row keeps the
			// earlier limit.
			recharge.VipLevel = 7u;
			bag.RefreshSpriteBag();
			Assert.Equal("[ff4366]2[-]/2", GameStart.Label(bag.PanelObject.transform, "BagNum"));
		}

		/// <summary>
		/// Unloads each dialog singleton the tests may open, so widget state from one test does not
		/// carry into the next.
		/// </summary>
		public void Dispose()
		{
			ItemSystemDlg.singleton.UnLoad();
			EquipCreateDlg.singleton.UnLoad();
			SpriteEquipToolTipDlg.singleton.UnLoad();
			EquipTooltipDlg.singleton.UnLoad();
		}
	}
}
