/*
 * Exercises the machine armor feature: XMachineArmorDocument, its dialog, the skill preview, the
 * skin view and the MechaOperation reply handler. Hall logs in a level 30 role with the given
 * machines and puts it in the hall, OpenDlg rebuilds and shows the dialog, and Sent waits for the
 * n-th MechaOperation request the server got and decodes it. Dialog tests queue a reply before the
 * click that sends the request, then run frames until the document changes. Other tests call
 * Process_RpcC2G_MechaOperation.OnReply directly, which changes the document without the network.
 * Names, numbers and sprites expected come from the game's tables.
 */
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
	public class MachineArmorTests
	{
		/// <summary>
		/// Message type of the machine operation request, used both to queue replies and to pick
		/// requests out of server.Received.
		/// </summary>
		private const uint MechaOperation = 33871u;

		// The role notice's player of profession 1 at level 30, owning the machines given and fighting
		// with the one named (0: none), in the hall.
		private static XMachineArmorDocument Hall(GameServer.GameServer server, uint fighting, params MechaOne[] owned)
		{
			RoleAllInfo role = GameStart.Role(30u, 1u);
			role.Mechas.AddRange(owned);
			role.FightingMechaID = fighting;
			GameStart.Login(server, role);
			// The returned document is the shared one, so calling Hall again on the same server
			// puts the new role's machines into the document the test already holds.
			GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			return XMachineArmorDocument.Doc;
		}

		/// <summary>
		/// Builds a machine at the given star level and chip level (smallLevel) with the chosen
		/// skin and the list of skins owned.
		/// </summary>
		private static MechaOne Mecha(uint id, uint level, uint chip, uint skin, params uint[] skins)
		{
			MechaOne mecha = new MechaOne { mechaID = id, level = level, smallLevel = chip, chooseSkin = skin };
			mecha.activeSkins.AddRange(skins);
			return mecha;
		}

		// Opens the dialog (its machine row template holding three chip slots) and returns its two
		// machine rows and its list of skills.
		private static XMachineArmorDlg OpenDlg(out Transform[] rows, out Transform skills)
		{
			XMachineArmorDlg dlg = XMachineArmorDlg.singleton;
			// Unload and Load rebuild the dialog so each test starts from new widgets.
			dlg.UnLoad();
			dlg.Load();
			Transform machines = dlg.uiBehaviour.MachineWrapContent.gameObject.transform;
			for (int i = 0; i < 3; i++)
			{
				machines.Find("ItemTpl/Chips/chipTpl" + i);
			}
			dlg.SetVisible(true, true);
			// Rows 0 and 1 of the machine list, in the order the dialog draws them.
			rows = new[] { GameStart.Row(machines, 0), GameStart.Row(machines, 1) };
			skills = dlg.uiBehaviour.SkillsWrapContent.gameObject.transform;
			return dlg;
		}

		private static bool Shown(Transform t, string path)
		{
			return t.Find(path).gameObject.activeSelf;
		}

		// The texts of the shown rows of a pool: its copies of the template.
		private static List<string> PoolRows(XUIPool pool)
		{
			List<string> texts = new List<string>();
			// Rows are the template's siblings under its parent; the template itself and hidden
			// copies are skipped.
			Transform parent = pool._tpl.transform.parent;
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform row = parent.GetChild(i);
				if (row.gameObject != pool._tpl && row.gameObject.activeSelf)
				{
					// Each row reads as its Left and Right labels joined by a space, such as "Max
					// HP 100".
					texts.Add(GameStart.Label(row, "Left") + " " + GameStart.Label(row, "Right"));
				}
			}
			return texts;
		}

		private static MechaOperationArg Sent(GameServer.GameServer server, int index)
		{
			// Waits until more than index requests of this type have arrived, then decodes the one
			// at index, counting from 0 in arrival order.
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == MechaOperation).Count > index));
			return GameStart.Message<MechaOperationArg>(server.Received.FindAll(f => f.Type == MechaOperation)[index].Data);
		}

		[Fact]
		public void DialogShowsTheRolesMachinesOwnedTheOneFoughtWithMarkedAndTheChosenOnesSkinAndSkills()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Machine 1 is fought with, at star 1 and chip 1, wearing skin 102 of 101 and 102;
			// machine 2 is at star 1 and chip 0 with skin 201.
			Hall(server, 1u, Mecha(1u, 1u, 1u, 102u, 101u, 102u), Mecha(2u, 1u, 0u, 201u, 201u));
			Transform[] rows;
			Transform skills;
			XMachineArmorDlgBehavior ui = OpenDlg(out rows, out skills).uiBehaviour;

			// Both owned at star 1, the higher quality first: power of the star and chip owned
			// (400 and 350 Attack at 2 a point), one chip lit, the one fought with marked.
			Assert.Equal(new[] { "Falcon", "800", "Iron Guard", "700" }, new[] { GameStart.Label(rows[0], "Name"), GameStart.Label(rows[0], "PowerPoint"), GameStart.Label(rows[1], "Name"), GameStart.Label(rows[1], "PowerPoint") });
			Assert.True(Shown(rows[0], "Chips/chipTpl0") && Shown(rows[1], "Chips/chipTpl0"));
			// Row 0 is machine 2 (Falcon), first as the higher quality, and row 1 is machine 1,
			// which is fought with and so shows Fight.
			Assert.Equal(new[] { false, true }, new[] { Shown(rows[0], "Fight"), Shown(rows[1], "Fight") });

			// Selecting machine 1 shows its head icon and moves the selection mark from row 0 to
			// row 1.
			rows[1].gameObject.SendMessage("OnClick");
			Assert.Equal("avatar_iron_guard", GameStart.Sprite(rows[1], "HeadIcon"));
			Assert.True(Shown(rows[1], "Select"));
			Assert.False(Shown(rows[1], "Chips/chipTpl1"));
			Assert.False(Shown(rows[0], "Select"));

			// Machine 1's first skill is at level 2 and its third is still locked.
			Assert.Equal("Lv.2", GameStart.Label(GameStart.Row(skills, 0), "Text"));
			Assert.Equal("icon_mecha_punch", GameStart.Sprite(GameStart.Row(skills, 0), "Icon"));
			Assert.False(Shown(GameStart.Row(skills, 1), "Lock"));
			Assert.True(Shown(GameStart.Row(skills, 2), "Lock"));
			// The two attribute pools differ only in Max HP, 100 against 250.
			Assert.Equal(new[] { "Max HP 100", "Max MP 50" }, PoolRows(ui.AttributeTplUp));
			Assert.Equal(new[] { "Max HP 250", "Max MP 50" }, PoolRows(ui.AttributeTplDown));
			Assert.Equal("Transform lasts 25s", ui.FightTip.GetText());
			Assert.Equal("Steel never bends!", ui.StyleTip.GetText());
			// For the machine fought with, the cancel button shows in place of the play button.
			Assert.True(ui.CancelPlayBtn.gameObject.activeSelf);
			Assert.False(ui.PlayedBtn.gameObject.activeSelf);
			Assert.True(ui.SkinBtn.gameObject.activeSelf);
			Assert.Equal("Dummy5001", ui.SnapShot.transform.GetChild(0).gameObject.name);
			// The player's SkinID is the chosen skin of the machine fought with.
			Assert.Equal(102u, XSingleton<XAttributeMgr>.singleton.XPlayerData.SkinID);
		}

		[Fact]
		public void OperationsChosenInTheDialogSendTheirRequestsAndTheRepliesShowTheNewState()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Only machine 1 is owned; two of item 901 and five of 902 are added to the bag.
				XMachineArmorDocument doc = Hall(server, 0u, Mecha(1u, 1u, 1u, 101u, 101u));
				GameStart.AddItems(server, GameStart.Item(1UL, 901, 2), GameStart.Item(2UL, 902, 5));
				Transform[] rows;
				Transform skills;
				XMachineArmorDlgBehavior ui = OpenDlg(out rows, out skills).uiBehaviour;

				// Row 1 is machine 2, not yet owned, so the activate button's group is shown.
				rows[1].gameObject.SendMessage("OnClick");
				Assert.True(ui.ActiveBtn.gameObject.transform.parent.gameObject.activeSelf);
				server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
				ui.ActiveBtn.gameObject.SendMessage("OnClick");
				MechaOperationArg active = Sent(server, 0);
				Assert.Equal(MechaOpType.MechaOpType_Active, active.type);
				Assert.Equal(2u, active.mechaID);
				// After the reply, machine 2 counts as owned, its activate group hides and its
				// upgrade and play buttons show.
				Assert.True(GameStart.FramesUntil(() => !doc.MachineNotActivedYet(2u)));
				Assert.False(ui.ActiveBtn.gameObject.transform.parent.gameObject.activeSelf);
				Assert.True(ui.UpgradeBtn.gameObject.activeSelf && ui.PlayedBtn.gameObject.activeSelf);

				// Back on machine 1, the upgrade button opens the chip level-up tip under TipRoot.
				rows[0].gameObject.SendMessage("OnClick");
				ui.UpgradeBtn.gameObject.SendMessage("OnClick");
				Transform chip = ui.TipRoot.Find("MachineChiplevel");
				Assert.True(chip.gameObject.activeInHierarchy);
				GameStart.HideTip();
				// A failed reply is queued first: the tip shows and the chip level stays 1.
				server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes { errorcode = ErrorCode.ERR_FAILED }));
				chip.Find("Bg/levelup/AwakenBtn").gameObject.SendMessage("OnClick");
				Assert.Equal(MechaOpType.MechaOpType_LevelUp, Sent(server, 1).type);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Equal(1u, doc.GetCurrentChipLevel(1u, 1u));

				server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
				chip.Find("Bg/levelup/AwakenBtn").gameObject.SendMessage("OnClick");
				// A successful awaken raises the chip from 1 to 2, which fills the star, so Awaken
				// hides and Breach shows.
				Assert.True(GameStart.FramesUntil(() => doc.GetCurrentChipLevel(1u, 1u) == 2u));
				Assert.False(Shown(chip, "Bg/levelup/AwakenBtn"));
				Assert.True(Shown(chip, "Bg/levelup/BreachBtn"));

				server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
				chip.Find("Bg/levelup/BreachBtn").gameObject.SendMessage("OnClick");
				// Request 2 was the successful awaken, so the breach is request 3.
				Assert.Equal(1u, Sent(server, 3).mechaID);
				// The breach raises the star to 2, where the chip level starts again at 0; the tip
				// shows Highest and the row lights a second chip slot.
				Assert.True(GameStart.FramesUntil(() => doc.GetCurrMaxMechaLevel(1u) == 2u));
				Assert.Equal(0u, doc.GetCurrentChipLevel(1u, 2u));
				Assert.True(Shown(chip, "Bg/Highest"));
				Assert.True(Shown(rows[0], "Chips/chipTpl1"));
			}
		}

		[Fact]
		public void UsingTheMachineAsksTheServerAndRemovingItEndsTheTransform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMachineArmorDocument doc = Hall(server, 1u, Mecha(1u, 1u, 0u, 101u, 101u));
				// A scene whose fights the server drives (SceneList's SyncMode): the transform is asked of it.
				GameStart.EnterScene(server, 2u, SceneType.SCENE_WORLDBOSS);
				BattleMain battle = DlgBase<BattleMain, BattleMainBehaviour>.singleton;
				battle.SetVisible(true, true);

				server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
				// OnUseMecha sends a UseMecha request for the machine fought with, 1.
				doc.OnUseMecha();
				MechaOperationArg use = Sent(server, 0);
				Assert.Equal(MechaOpType.MechaOpType_UseMecha, use.type);
				Assert.Equal(1u, use.mechaID);
				Assert.True(GameStart.FramesUntil(() => doc.MechaFightingState == XMechaFightingState.Fighting));
				Assert.Equal(XMechaFightingState.Fighting, battle.MechaFightState);
				// The rest time starts at 25 at most and frames may already have run it down,
				// hence the range.
				Assert.InRange(doc.MechaBuffRestTime, 20f, 25f);

				// OnRemoveMecha ends the transform at once, with no request waited for, and the
				// battle screen follows.
				doc.OnRemoveMecha();
				Assert.Equal(XMechaFightingState.Finished, doc.MechaFightingState);
				Assert.Equal(XMechaFightingState.Finished, battle.MechaFightState);
				battle.SetVisible(false, true);
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			}
		}

		[Fact]
		public void SkillPreviewAndIntroTipShowTheSelectedMachinesSkillsAndText()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Hall(server, 0u, Mecha(1u, 1u, 0u, 101u, 101u));
			Transform[] rows;
			Transform skills;
			XMachineArmorDlgBehavior ui = OpenDlg(out rows, out skills).uiBehaviour;
			XMachineSkillPreviewView preview = XMachineSkillPreviewView.singleton;

			// The first skill's preview shows its level out of its maximum, 2/3, with the current
			// and next descriptions.
			GameStart.Row(skills, 0).Find("Icon").gameObject.SendMessage("OnClick");
			Assert.True(preview.IsVisible());
			XMachineSkillPreviewBehavior tip = preview.uiBehaviour;
			Assert.Equal("Rocket Punch(2/3)", tip.m_SkillName_L.GetText());
			Assert.Equal("Normal skill", tip.m_SkillType_L.GetText());
			Assert.Equal("Physical", tip.m_SkillAttrText.GetText());
			Assert.Equal("4s", tip.m_SkillCDText.GetText());
			Assert.Equal("Deals 20% attack plus 40 damage.", tip.m_SkillCurrDesc.GetText());
			Assert.Equal("Deals 25% attack plus 50 damage.", tip.m_SkillNextDesc.GetText());
			// The star requirement line is hidden for a skill that is already unlocked.
			Assert.False(tip.m_MechaLevelTip.gameObject.activeSelf);

			// The locked third skill is at its only level, so there is no next description and the
			// star it needs is shown.
			GameStart.Row(skills, 2).Find("Icon").gameObject.SendMessage("OnClick");
			Assert.Equal("Energy Shield(1/1)", tip.m_SkillName_L.GetText());
			Assert.Equal("Buff skill", tip.m_SkillType_L.GetText());
			Assert.Equal("Max level reached", tip.m_SkillNextDesc.GetText());
			Assert.Equal("Needs armor star 2", tip.m_MechaLevelTip.GetText());
			preview.SetVisible(false, true);

			// With only machine 1 owned, it is listed first, so row 1 is machine 2, the Falcon.
			rows[1].Find("HeadIcon").gameObject.SendMessage("OnClick");
			Transform intro = ui.TipRoot.Find("MachineTips");
			Assert.True(intro.gameObject.activeSelf);
			Assert.Equal("Built for the sky patrols.", GameStart.Label(intro, "Bg/JS/label"));
			Assert.Equal("Light armor that strikes from afar.", GameStart.Label(intro, "Bg/Desc/Intro"));
			Assert.Equal("avatar_falcon", GameStart.Sprite(intro, "Bg/JS/HeadIcon"));
			Assert.Equal("icondjdj_4", GameStart.Sprite(intro, "Bg/JS/HeadIcon/Quality"));
			// The obtain button carries item 901 as its sprite ID.
			Assert.Equal(901UL, (intro.Find("Bg/Access/Obtain").GetComponent("XUISprite") as IXUISprite).ID);
		}

		[Fact]
		public void LevelUpReplyAddsAChipUntilTheStarIsFullThenBreaksAndStopsAtTheTopStar()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// Machine 1 is at star 2 and machine 2 at star 0, both at chip 0.
			XMachineArmorDocument doc = Hall(server, 0u, Mecha(1u, 2u, 0u, 101u, 101u), Mecha(2u, 0u, 0u, 201u, 201u));
			MechaOperationArg levelUp2 = new MechaOperationArg { type = MechaOpType.MechaOpType_LevelUp, mechaID = 2u };
			// At star 0, one level-up fills the chip; the next one breaks to star 1, where the
			// chip is back at 0.
			Process_RpcC2G_MechaOperation.OnReply(levelUp2, new MechaOperationRes());
			Assert.Equal(1u, doc.GetCurrentChipLevel(2u, 0u));
			Process_RpcC2G_MechaOperation.OnReply(levelUp2, new MechaOperationRes());
			Assert.Equal(1u, doc.GetCurrMaxMechaLevel(2u));
			Assert.Equal(0u, doc.GetCurrentChipLevel(2u, 1u));

			MechaOperationArg levelUp1 = new MechaOperationArg { type = MechaOpType.MechaOpType_LevelUp, mechaID = 1u };
			// Machine 1 is already at the top star, so a level-up leaves it at star 2 with chip 0.
			Process_RpcC2G_MechaOperation.OnReply(levelUp1, new MechaOperationRes());
			Assert.Equal(2u, doc.GetCurrMaxMechaLevel(1u));
			Assert.Equal(0u, doc.GetCurrentChipLevel(1u, 2u));

			// A refused reply shows a tip naming the handler and leaves machine 2 at star 1.
			Process_RpcC2G_MechaOperation.OnReply(levelUp2, new MechaOperationRes { errorcode = ErrorCode.ERR_INVALID_REQUEST });
			Assert.Equal("The request was refused: XMainClient.Process_RpcC2G_MechaOperation", GameStart.TipText);
			Assert.Equal(1u, doc.GetCurrMaxMechaLevel(2u));
		}

		[Fact]
		public void LevelUpConditionsNameTheFirstMissingItemAndSetTheSystemRedPoint()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			XMachineArmorDocument doc = Hall(server, 0u, Mecha(1u, 0u, 0u, 101u, 101u));
			// A return above 0 is the first missing item: 902 for star 0 of machine 1, 901 for
			// machine 2, which is not owned; no red point while nothing can level.
			Assert.Equal(902, doc.IsLevelUpConditionsMet(1u));
			Assert.Equal(901, doc.IsLevelUpConditionsMet(2u));
			Assert.False(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Machine));

			// Two of 902 are enough: 0 means the conditions are met, and the red point of the
			// system comes on.
			GameStart.AddItems(server, GameStart.Item(2UL, 902, 2));
			Assert.Equal(0, doc.IsLevelUpConditionsMet(1u));
			Assert.True(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Machine));

			// Logging in again with machine 1 at star 2 gives -1, the top star, and no upgrade.
			Hall(server, 0u, Mecha(1u, 2u, 0u, 101u, 101u));
			Assert.Equal(-1, doc.IsLevelUpConditionsMet(1u));
			Assert.False(doc.IsCanUpgrade(1u));
		}

		[Fact]
		public void ShowingListKeepsMachinesOfThePlayersLevelOwnedFirstThenByQuality()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// With nothing owned the list is 2 then 1; owning machine 1 puts it first.
			XMachineArmorDocument doc = Hall(server, 0u);
			Assert.Equal(new[] { 2u, 1u }, doc.GetShowingMechaList());
			Hall(server, 0u, Mecha(1u, 0u, 0u, 101u, 101u));
			Assert.Equal(new[] { 1u, 2u }, doc.GetShowingMechaList());
			// At level 15 machine 2 drops out of the list.
			GameStart.LevelChange(server, 15u);
			Assert.Equal(new[] { 1u }, doc.GetShowingMechaList());
		}

		[Fact]
		public void SkillsUnlockWithTheOwnedStarAndTheNextStarMarksNewAndRaisedSkills()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			XMachineArmorDocument doc = Hall(server, 0u, Mecha(1u, 1u, 0u, 101u, 101u));
			// At star 1 machine 1's skills are at levels 2, 1 and 1, the third locked; the first
			// two can be learned.
			List<MechaSkillData> skills = doc.GetMachineSkills(1u);
			Assert.Equal(new uint[] { 2u, 1u, 1u }, skills.ConvertAll(s => s.skillLevel));
			Assert.Equal(new[] { false, false, true }, skills.ConvertAll(s => s.isLocked));
			Assert.True(skills[0].canLearn && skills[1].canLearn);
			// An unowned machine's skills are all locked at level 1.
			Assert.All(doc.GetMachineSkills(2u), s => Assert.True(s.isLocked && s.skillLevel == 1u));

			// Going to star 2, the third skill is new and all three change; machine 2 going to
			// star 1 raises only its first skill.
			List<MechaSkillData> next = doc.GetNextLevelMachineSkills(1u, 2u);
			Assert.Equal(new[] { false, false, true }, next.ConvertAll(s => s.isNew));
			Assert.Equal(new[] { true, true, true }, next.ConvertAll(s => s.change));
			Assert.Equal(new[] { true, false }, doc.GetNextLevelMachineSkills(2u, 1u).ConvertAll(s => s.change && !s.isNew));
		}

		[Fact]
		public void SkinRepliesActivateAndChooseAndTheRedDotNeedsTheItemOrTheStar()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			XMachineArmorDocument doc = Hall(server, 1u, Mecha(1u, 1u, 0u, 101u, 101u));
			// Skin 102 gets a red dot only once item 903 is in the bag; 103 has none.
			Assert.False(doc.TheSkinHadRedDot(1u, 102u));
			Assert.False(doc.TheSkinHadRedDot(1u, 103u));
			GameStart.AddItems(server, GameStart.Item(3UL, 903, 1));
			Assert.True(doc.TheSkinHadRedDot(1u, 102u));

			// An activate reply marks the skin owned, clears its red dot and shows its tip.
			Process_RpcC2G_MechaOperation.OnReply(new MechaOperationArg { type = MechaOpType.MechaOpType_ActiveSkin, mechaID = 1u, skinID = 102u }, new MechaOperationRes());
			Assert.True(doc.SkinIsActived(1u, 102u));
			Assert.False(doc.TheSkinHadRedDot(1u, 102u));
			Assert.Equal("Skin activated", GameStart.TipText);

			// A choose reply marks the skin selected, puts it in the player's SkinID and names it
			// in the tip.
			Process_RpcC2G_MechaOperation.OnReply(new MechaOperationArg { type = MechaOpType.MechaOpType_ChooseSkin, mechaID = 1u, skinID = 102u }, new MechaOperationRes());
			Assert.True(doc.SkinIsSelected(1u, 102u));
			Assert.Equal(102u, XSingleton<XAttributeMgr>.singleton.XPlayerData.SkinID);
			Assert.Equal("Now wearing Crimson", GameStart.TipText);
		}

		// Each shown skin row: its name, then "owned" and "worn" as its marks show, then the
		// buttons it shows.
		private static List<string> SkinRows()
		{
			List<string> texts = new List<string>();
			Transform skins = XMachineSkinView.singleton.uiBehaviour.transform.Find("Bg/Skins");
			for (int i = 0; i < skins.childCount; i++)
			{
				Transform row = skins.GetChild(i);
				if (row.gameObject.activeSelf)
				{
					string text = GameStart.Label(row, "Name");
					foreach (string part in new[] { "Owned", "Worn", "ActiveBtn", "ChooseBtn" })
					{
						text += Shown(row, part) ? " " + part : string.Empty;
					}
					texts.Add(text);
				}
			}
			return texts;
		}

		[Fact]
		public void TheSkinViewListsTheMachinesSkinsActivatesOneByTheReplyAndWearsTheChosenOne()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// No machine is owned; one of item 901 is added so that machine 1 can be activated.
			Hall(server, 0u);
			GameStart.AddItems(server, GameStart.Item(1UL, 901, 1));
			XMachineArmorDlg dlg = XMachineArmorDlg.singleton;
			dlg.UnLoad();
			dlg.Load();
			dlg.SetVisible(true, true);
			XMachineArmorDlgBehavior ui = dlg.uiBehaviour;
			// The server's reply gives the player the machine, wearing its default skin.
			server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
			// With nothing owned the order is 2 then 1, so row 1 is machine 1.
			GameStart.Row(ui.MachineWrapContent.gameObject.transform, 1).gameObject.SendMessage("OnClick");
			ui.ActiveBtn.gameObject.SendMessage("OnClick");
			Assert.Equal(1u, Sent(server, 0).mechaID);
			Assert.True(GameStart.FramesUntil(() => !XMachineArmorDocument.Doc.MachineNotActivedYet(1u)));

			ui.SkinBtn.gameObject.SendMessage("OnClick");
			// After activation only the default skin, Steel, is owned and worn; the other two show
			// their activate buttons.
			Assert.Equal(new[] { "Steel Owned Worn", "Crimson ActiveBtn", "Golden ActiveBtn" }, SkinRows());
			Transform skins = XMachineSkinView.singleton.uiBehaviour.transform.Find("Bg/Skins");
			GameStart.HideTip();
			server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
			// Crimson is the second shown row but the third child, as an earlier child is hidden.
			GameStart.Click(skins.GetChild(2), "ActiveBtn");
			MechaOperationArg active = Sent(server, 1);
			// The activate request carries the machine and Crimson's skin ID, 102.
			Assert.Equal(new object[] { MechaOpType.MechaOpType_ActiveSkin, 1u, 102u }, new object[] { active.type, active.mechaID, active.skinID });
			GameStart.TipIs("Skin activated");
			Assert.Equal("Crimson Owned ChooseBtn", SkinRows()[1]);

			server.QueueReply(MechaOperation, GameStart.Bytes(new MechaOperationRes()));
			GameStart.Click(skins.GetChild(2), "ChooseBtn");
			MechaOperationArg choose = Sent(server, 2);
			Assert.Equal(new object[] { MechaOpType.MechaOpType_ChooseSkin, 102u }, new object[] { choose.type, choose.skinID });
			GameStart.TipIs("Now wearing Crimson");
			// Choosing Crimson moves Worn to it, and Steel now offers its choose button.
			Assert.Equal(new[] { "Steel Owned ChooseBtn", "Crimson Owned Worn", "Golden ActiveBtn" }, SkinRows());
		}

		[Fact]
		public void OfflineTheTransformFollowsTheMachineBuffAndEndingItRestoresHpAndMpRatios()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			XMachineArmorDocument doc = Hall(server, 1u, Mecha(1u, 1u, 0u, 101u, 101u));
			XAttributes attrs = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			// HP is set to 400 of 1000 (40%) and MP to 50 of 100 (50%) before the transform.
			attrs.SetAttr(XAttributeDefine.XAttr_CurrentHP_Basic, 400.0);
			attrs.SetAttr(XAttributeDefine.XAttr_MaxHP_Total, 1000.0);
			attrs.SetAttr(XAttributeDefine.XAttr_CurrentMP_Basic, 50.0);
			attrs.SetAttr(XAttributeDefine.XAttr_MaxMP_Total, 100.0);
			doc.OnUseMecha();
			XObject docs = XSingleton<XGame>.singleton.Doc;
			XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
			// Adding buff 7001 to the player starts the fight with the full 25 of rest time.
			XSingleton<XEventMgr>.singleton.FireEvent(new XBuffChangeEventArgs { Firer = docs, entity = player, addBuff = new UIBuffInfo { buffID = 7001u } });
			Assert.Equal(XMechaFightingState.Fighting, doc.MechaFightingState);
			Assert.Equal(25f, doc.MechaBuffRestTime);

			// Max HP is doubled while transformed; ending keeps the 40% ratio, 0.4 * 2000 = 800,
			// and MP's unchanged 100 max keeps it at 50.
			attrs.SetAttr(XAttributeDefine.XAttr_MaxHP_Total, 2000.0);
			XSingleton<XEventMgr>.singleton.FireEvent(new XBuffChangeEventArgs { Firer = docs, entity = player, removeBuff = new UIBuffInfo { buffID = 7001u } });
			Assert.Equal(XMechaFightingState.Finished, doc.MechaFightingState);
			Assert.Equal(800.0, attrs.GetAttr(XAttributeDefine.XAttr_CurrentHP_Basic));
			Assert.Equal(50.0, attrs.GetAttr(XAttributeDefine.XAttr_CurrentMP_Basic));
		}
	}
}
