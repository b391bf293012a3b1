/*
 * Drives the dragon spirit dialog, the main interface's spirit skill list and the top rune nest
 * view against a fake game server, checking both the requests the client sends and what it shows
 * from the replies and tables. Each test starts an online game, queues a reply on the server
 * before the click or open that triggers its request, and then waits frames until the reply has
 * been drawn. Helpers build the spirit and nest replies as serialized messages, open dialogs from
 * a fresh load, and read back sent frames, shown pool rows and labels. Several checks call the
 * reply handlers directly with no dialog open. The document and the dialogs are singletons kept
 * between tests, which is why every open unloads first.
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
	public class DragonSpiritTests
	{
		/// <summary>
		/// Message types the fake server uses to match frames and queued replies: the spirit list
		/// request, the spirit operation request and the skill-play request, as the tests decode
		/// them with GetDragonSoulArg, DragonSoulOperatorArg and DragonSoulSkillArg.
		/// </summary>
		private const uint GetSoul = 17355u;
		private const uint Operator = 23166u;
		private const uint Skill = 19634u;

		/// <summary>
		/// The one spirit document of the client; what a reply writes into it stays there until the
		/// next reply replaces it.
		/// </summary>
		private static XDragonSpiritDocument Doc
		{
			get { return XDragonSpiritDocument.Doc; }
		}

		// A level 30 player of the first profession in the hall, where the spirit system (open at
		// level 20) asks for the spirits.
		private static void Hall(GameServer.GameServer server, uint level = 30u)
		{
			GameStart.Hall(server, level, 1u);
		}

		private static TALNEVEX.DragonSoulInfo Info(uint id, uint level, uint lucky = 0u, uint cd = 0u)
		{
			// highlv is set to the same level, so each spirit is built as having reached no level
			// above its current one.
			return new TALNEVEX.DragonSoulInfo { id = id, level = level, highlv = level, luckyvalue = lucky, cdtime = cd };
		}

		private static byte[] Souls(params TALNEVEX.DragonSoulInfo[] infos)
		{
			// The record must be set before AddRange, as the spirits are added to its info list;
			// with no infos the reply holds an empty record.
			GetDragonSoulRes res = new GetDragonSoulRes { record = new DragonSoulRecord() };
			res.record.info.AddRange(infos);
			return GameStart.Bytes(res);
		}

		private static byte[] OpReply(TALNEVEX.DragonSoulInfo info, ErrorCode error = ErrorCode.ERR_SUCCESS)
		{
			return GameStart.Bytes(new DragonSoulOperatorRes { error = error, info = info });
		}

		// The dialog as first opened in this game, with the spirits of the reply given.
		private static XDragonSpiritDlg Open(GameServer.GameServer server, byte[] souls)
		{
			// The reply is queued before the dialog opens, so the request sent on opening is
			// answered with these spirits.
			server.QueueReply(GetSoul, souls);
			XDragonSpiritDlg dlg = DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton;
			// Unloading drops the widgets left by an earlier test, so the dialog is built afresh
			// and shows only this reply.
			dlg.UnLoad();
			dlg.SetVisible(true, true);
			// The details are drawn once the reply has come.
			Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.m_bossNameLab.GetText().Length > 0));
			return dlg;
		}

		private static List<T> Sent<T>(GameServer.GameServer server, uint type, int count)
		{
			// Waits until at least count frames of the type have arrived, then decodes every one
			// of them in the order sent, so index count - 1 is the latest; a missing frame fails
			// the test here.
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count >= count));
			return server.Received.FindAll(f => f.Type == type).ConvertAll(f => GameStart.Message<T>(f.Data));
		}

		private static void Click(Component widget)
		{
			// SendMessage calls OnClick on the object's components, so a click follows the same
			// handler path as a tap.
			widget.gameObject.SendMessage("OnClick");
		}

		// The name of the object put last under the parent, such as the effect playing there.
		private static string LastChild(Transform parent)
		{
			// The parent needs at least one child, as an empty parent makes GetChild fail on index
			// -1.
			return parent.GetChild(parent.childCount - 1).gameObject.name;
		}

		// The shown copies of a pool's template.
		private static List<Transform> Rows(XUIPool pool)
		{
			List<Transform> rows = new List<Transform>();
			Transform parent = pool._tpl.transform.parent;
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform row = parent.GetChild(i);
				// The template itself and hidden copies are skipped, so only the rows the pool
				// shows are counted.
				if (row.gameObject != pool._tpl && row.gameObject.activeSelf)
				{
					rows.Add(row);
				}
			}
			return rows;
		}

		private static List<string> Attrs(XUIPool pool)
		{
			// Joins each row's Att and Num labels, giving entries such as "Attack 180".
			return Rows(pool).ConvertAll(r => GameStart.Label(r, "Att") + " " + GameStart.Label(r, "Num"));
		}

		[Fact]
		public void OpeningTheDialogRequestsTheSpiritsAndShowsThemFromTheReplyAndTables()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Hall(server);
				XDragonSpiritBehaviour ui = Open(server, Souls(Info(1u, 2u, 5u))).uiBehaviour;

				// One request on entering the hall, one on opening.
				Assert.Equal(2, server.Received.FindAll(f => f.Type == GetSoul).Count);
				List<Transform> cards = Rows(ui.m_avatraItemPool);
				Assert.Equal(2, cards.Count);
				Assert.Equal("avatar_azure_drake", (cards[0].Find("HeadIcon").GetComponent("XUISprite") as IXUISprite).spriteName);
				Assert.True(cards[0].Find("Select").gameObject.activeSelf);
				Assert.False(cards[0].Find("lock").gameObject.activeSelf);
				// Spirit 2 is not in the reply, so its card shows the lock while the first card is
				// selected and unlocked.
				Assert.True(cards[1].Find("lock").gameObject.activeSelf);

				Assert.Equal("Azure Drake", ui.m_bossNameLab.GetText());
				// The saying is one of two lines, so either is accepted.
				Assert.Contains(ui.m_sayLab.GetText(), new[] { "The sky is mine.", "Call and I will come." });
				Assert.Equal("2", ui.m_levelLab.GetText());
				Assert.Equal(new[] { "Attack 180", "HP 800", "Defense 40" }, Attrs(ui.m_singleAttrPool));
				// With one spirit, the single and the total attributes are the same three values.
				Assert.Equal(new[] { "Attack 180", "HP 800", "Defense 40" }, Attrs(ui.m_totalAttrPool));
				Assert.True(ui.m_levelUpBtn.IsVisible());
				Assert.False(ui.m_activeBtn.IsVisible());
				Assert.False(ui.m_maxLevelGo.activeSelf);
				Assert.Equal("Dummy6001", ui.m_snapshot.transform.GetChild(0).gameObject.name);
				Assert.Equal(120f, ui.m_snapshot.transform.localScale.x);
				Assert.Equal(30f, ui.m_snapshot.transform.localEulerAngles.y);

				List<Transform> stages = Rows(ui.m_skillItemPool);
				// At level 2 the first two stages are opened and the third tells the level it
				// opens at, in a different colour.
				Assert.Equal(new[] { "[a47950]Opened[-]", "[a47950]Opened[-]", "[fb3321]Opens at level 3[-]" }, stages.ConvertAll(s => GameStart.Label(s, "Stage")));
				Assert.False(stages[0].Find("Open").gameObject.activeSelf);
				Assert.True(stages[1].Find("Open").gameObject.activeSelf);
				Assert.True(stages[2].Find("lock").gameObject.activeSelf);
				Assert.Equal("icon_slash", (stages[0].Find("SkillTpl/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
				Assert.Equal("icon_dragon_roar", (stages[1].Find("SkillTpl/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
				Assert.True(stages[2].Find("ItemTpl").gameObject.activeSelf);
				// Tapping an opened stage's icon shows the preview with that stage's skill and no
				// lock.
				Click(stages[1].Find("SkillTpl/Icon"));
				Transform preview = ui.transform.Find("DragonSpiritSkillPreview");
				Assert.True(preview.gameObject.activeSelf);
				Assert.Equal("icon_dragon_roar", (preview.Find("Skill/Icon").GetComponent("XUISprite") as IXUISprite).spriteName);
				Assert.False(preview.Find("Skill/Lock").gameObject.activeSelf);

				// The second card shows the second spirit, not yet activated, with its cost.
				Click(cards[1].GetComponent("XUISprite"));
				Assert.Equal("Ember Wyrm", ui.m_bossNameLab.GetText());
				Assert.Equal("0", ui.m_levelLab.GetText());
				Assert.True(ui.m_activeBtn.IsVisible());
				// Each cost shows the held count in red before the needed count: 0 of 3 and 0 of 1
				// here.
				Assert.Equal(new[] { "[ff0000]0[-]/3", "[ff0000]0[-]/1" }, Rows(ui.m_costItemPool).ConvertAll(r => GameStart.Label(r, "Num")));
			}
		}

		[Fact]
		public void ActivateAndLevelUpSendTheirRequestsAndTheRepliesChangeTheLevelAndStagesShown()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Hall(server);
				// Five of item 2101 are put in the bag, so the activation cost reads 5 of the 2
				// needed, in green.
				GameStart.AddItems(server, GameStart.Item(1UL, 2101, 5));
				XDragonSpiritDlg dlg = Open(server, Souls());
				XDragonSpiritBehaviour ui = dlg.uiBehaviour;
				Assert.Equal("[00ff00]5[-]/2", GameStart.Label(Rows(ui.m_costItemPool)[0], "Num"));

				// The reply raises spirit 1 to level 1; it is queued before the click so the
				// activation request is answered.
				server.QueueReply(Operator, OpReply(Info(1u, 1u)));
				Click(ui.m_activeBtn.gameObject.transform);
				DragonSoulOperatorArg active = Sent<DragonSoulOperatorArg>(server, Operator, 1)[0];
				Assert.Equal(DragonSoulOperation.DRAGONSOUL_OP_ACTIVE, active.op);
				Assert.Equal(1, active.id);
				// The level label changes only when the reply is handled, so the check waits
				// frames for it.
				Assert.True(GameStart.FramesUntil(() => ui.m_levelLab.GetText() == "1"));
				Assert.False(ui.m_activeBtn.IsVisible());
				Assert.Equal("[a47950]Opened[-]", GameStart.Label(Rows(ui.m_skillItemPool)[0], "Stage"));
				// At level 1 only the first stage is opened; the second opens at level 2.
				Assert.Equal("[fb3321]Opens at level 2[-]", GameStart.Label(Rows(ui.m_skillItemPool)[1], "Stage"));

				Click(ui.m_levelUpBtn.gameObject.transform);
				Transform panel = Doc.LevelUpHandler.PanelObject.transform;
				Assert.True(panel.gameObject.activeInHierarchy);
				// Luck reads the current value over its limit, 0 of 10 at level 1.
				Assert.Equal("0/10", GameStart.Label(panel, "Lucky"));

				// A failed level-up keeps the level, shows the luck gained and plays the failure effect.
				server.QueueReply(Operator, OpReply(Info(1u, 1u, 4u), ErrorCode.ERR_DRAGONSOUL_LEVELUPFAILD));
				Click(panel.Find("LevelUpBtn"));
				// The level-up request is the second operation frame sent, after the activation.
				Assert.Equal(DragonSoulOperation.DRAGONSOUL_OP_LEVELUP, Sent<DragonSoulOperatorArg>(server, Operator, 2)[1].op);
				Assert.True(GameStart.FramesUntil(() => GameStart.Label(panel, "Lucky") == "4/10"));
				Assert.Equal("Effects/FX_DragonSpirit_LevelUp_Fail", LastChild(panel.Find("Fx")));
				Assert.Equal("1", GameStart.Label(panel, "Level"));

				// The reply for the many-level button gives level 2, which opens the second stage
				// and plays the success effect.
				server.QueueReply(Operator, OpReply(Info(1u, 2u)));
				Click(panel.Find("LevelUpManyBtn"));
				Assert.Equal(DragonSoulOperation.DRAGONSOUL_OP_DIRECTUP, Sent<DragonSoulOperatorArg>(server, Operator, 3)[2].op);
				Assert.True(GameStart.FramesUntil(() => ui.m_levelLab.GetText() == "2"));
				Assert.Equal("2", GameStart.Label(panel, "Level"));
				Assert.Equal("Effects/FX_DragonSpirit_LevelUp_Success", LastChild(panel.Find("Fx")));
				Assert.Equal("[a47950]Opened[-]", GameStart.Label(Rows(ui.m_skillItemPool)[1], "Stage"));
				// Single attributes at level 2 match the values of the first test, which also
				// shows spirit 1 at level 2.
				Assert.Equal(new[] { "Attack 180", "HP 800", "Defense 40" }, Attrs(ui.m_singleAttrPool));
			}
		}

		[Fact]
		public void UseAndTheSkillListPlayASpiritSkillAndAMoveStopsIt()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Hall(server);
				XDragonSpiritDlg dlg = Open(server, Souls(Info(1u, 2u)));
				// FillCostItems hides the use button at every refresh; its click still sends.
				server.QueueReply(Operator, OpReply(null));
				Click(dlg.uiBehaviour.m_usedBtn.gameObject.transform);
				DragonSoulOperatorArg use = Sent<DragonSoulOperatorArg>(server, Operator, 1)[0];
				Assert.Equal(DragonSoulOperation.DRAGONSOUL_OP_USE, use.op);
				Assert.Equal(1, use.id);
				// Hidden so the main interface can be shown alone.
				dlg.SetVisible(false, true);

				XMainInterface main = DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton;
				main.UnLoad();
				main.SetVisible(true, true);
				// The spirit button is shown because the document already holds an active spirit.
				Assert.True(main.uiBehaviour.m_DragonSoulBtn.IsVisible());
				server.QueueReply(GetSoul, Souls(Info(1u, 2u)));
				Click(main.uiBehaviour.m_DragonSoulBtn.gameObject.transform);
				Assert.True(main._dragonSoulSkillHandler.IsVisible());
				// Three spirit requests: on entering the hall, on opening the dialog, and on
				// tapping the main interface's spirit button.
				Sent<GetDragonSoulArg>(server, GetSoul, 3);
				Transform list = main._dragonSoulSkillHandler.PanelObject.transform.Find("MotionFrame/MotionSV/MotionList");
				// Child 0 of the list is not counted, so the check waits for the first shown row
				// at index 1.
				Assert.True(GameStart.FramesUntil(() => list.childCount > 1 && list.GetChild(1).gameObject.activeSelf));
				Transform row = list.GetChild(1);
				Assert.Equal("avatar_azure_drake", (row.Find("HeadIcon").GetComponent("XUISprite") as IXUISprite).spriteName);

				server.QueueReply(Skill, GameStart.Bytes(new DragonSoulSkillRes()));
				Click(row.GetComponent("XUISprite"));
				DragonSoulSkillArg play = Sent<DragonSoulSkillArg>(server, Skill, 1)[0];
				Assert.Equal(OutLookStateType.OutLook_DragonSoulSkill, play.type);
				Assert.Equal(1, play.id);
				// Tapping a row sends the play request and closes the list at once, without
				// waiting for the reply.
				Assert.False(main._dragonSoulSkillHandler.IsVisible());

				// The player's outlook turns to the showcase: the bar fills, moves are locked.
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// The server pushes the showcase outlook state and the helper waits until the
				// document reports the skill playing.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_DragonSoulSkill, () => Doc.PlayskingSkill);
				Assert.True(main.uiBehaviour.m_DragonSoulBar.IsVisible());
				Assert.True(XSingleton<XInput>.singleton.Freezed);
				Assert.True(XSingleton<XAudioMgr>.singleton.BGMPaused);
				Assert.Equal("DragonRoar", player.SpecifiedAnimation);

				// A move event while playing makes the client ask for the normal outlook, which is
				// the second skill frame sent.
				XSingleton<XEventMgr>.singleton.FireEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_Move, Firer = XSingleton<XGame>.singleton.Doc });
				Assert.Equal(OutLookStateType.OutLook_Normal, Sent<DragonSoulSkillArg>(server, Skill, 2)[1].type);
				Assert.False(main.uiBehaviour.m_DragonSoulBar.IsVisible());

				// The outlook back to normal ends it.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_Normal, () => !Doc.PlayskingSkill);
				Assert.False(XSingleton<XInput>.singleton.Freezed);
				Assert.False(XSingleton<XAudioMgr>.singleton.BGMPaused);
				main.SetVisible(false, true);
			}
		}

		// The spirits as the server's reply gives them, with no dialog open.
		private static void Reply(params TALNEVEX.DragonSoulInfo[] infos)
		{
			// Runs the reply handler directly with a message decoded from the same bytes a server
			// would send, so the document updates without any dialog or frame wait.
			Process_RpcC2G_GetDragonSoul.OnReply(new GetDragonSoulArg(), GameStart.Message<GetDragonSoulRes>(Souls(infos)));
		}

		[Fact]
		public void TotalsNextLevelGainsAndRedPointsFollowTheLevelUpTableAndTheBag()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Hall(server);
			// Spirit 1 at level 3 plus spirit 2 at level 1 give the totals below; spirit 2 at
			// level 1 has attribute 2 at 60 and attribute 3 at 0, so spirit 1 alone gives 1=260,
			// 3=1100, 2=80.
			Reply(Info(1u, 3u), Info(2u, 1u));
			List<XItemChangeAttr> total = Doc.GetTotalAttr();
			Assert.Equal(new[] { "1=260", "3=1100", "2=140" }, total.ConvertAll(a => a.AttrID + "=" + a.AttrValue));
			Reply(Info(1u, 3u), Info(2u, 2u));
			// Spirit 2 at level 2 adds 120 of attribute 2 and 300 of attribute 3: 80 + 120 = 200
			// and 1100 + 300 = 1400.
			Assert.Equal(new[] { "1=260", "3=1400", "2=200" }, Doc.GetTotalAttr().ConvertAll(a => a.AttrID + "=" + a.AttrValue));

			// The next level of spirit 2 raises attribute 2 by 60 and adds attribute 3 from 0.
			Reply(Info(1u, 3u), Info(2u, 1u));
			List<DragonSoulData> next = Doc.GetLevelUpData(Doc.GetSoulInfo(2u));
			// Each entry reads as current value, then next level's value, then their difference.
			Assert.Equal(new[] { "2:60>120+60", "3:0>300+300" }, next.ConvertAll(d => d.AttrId + ":" + d.CurAttrValue + ">" + d.NextAttrValue + "+" + d.Dvalue));
			// Spirit 1 at level 3 has no next level, so every difference is 0.
			Assert.All(Doc.GetLevelUpData(Doc.GetSoulInfo(1u)), d => Assert.Equal(0u, d.Dvalue));

			// At its top level a spirit has no red point; below it, a full luck or the level's items
			// give one, and an inactive spirit asks for its activation items.
			Assert.False(Doc.GetSoulInfo(1u).IsHadRedPoint());
			Assert.False(Doc.GetSoulInfo(2u).IsHadRedPoint());
			Assert.False(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_DragonSpirit));
			// A luck of 15 alone gives spirit 2 its red point, and the system's red point follows.
			Reply(Info(1u, 3u), Info(2u, 1u, 15u));
			Assert.True(Doc.GetSoulInfo(2u).IsHadRedPoint());
			Assert.True(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_DragonSpirit));
			// Spirit 1 at level 0 is inactive; spirit 2 at level 1 lacks its level items until one
			// of item 2102 is added.
			Reply(Info(1u, 0u), Info(2u, 1u));
			GameStart.AddItems(server, GameStart.Item(2UL, 2102, 1));
			Assert.True(Doc.GetSoulInfo(2u).IsHadRedPoint());
			Assert.False(Doc.GetSoulInfo(1u).IsHadRedPoint());
			GameStart.AddItems(server, GameStart.Item(1UL, 2101, 2));
			// Spirit 1 gets its red point only once the bag holds the 2 of item 2101 its
			// activation needs.
			Assert.True(Doc.GetSoulInfo(1u).IsHadRedPoint());
		}

		[Fact]
		public void FailedRepliesShowTheirTipAndKeepTheSpiritsAndMissingItemsBlockActivation()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			Hall(server);
			Reply(Info(1u, 1u));
			// An error reply shows its tip; the spirit list checks below go on from the earlier
			// reply.
			Process_RpcC2G_GetDragonSoul.OnReply(new GetDragonSoulArg(), new GetDragonSoulRes { error = ErrorCode.ERR_FAILED, record = new DragonSoulRecord() });
			Assert.Equal("Operation failed", GameStart.TipText);
			// The refused-request tip names the document's type.
			Process_RpcC2G_GetDragonSoul.OnReply(new GetDragonSoulArg(), new GetDragonSoulRes { error = ErrorCode.ERR_INVALID_REQUEST });
			Assert.Equal("The request was refused: XMainClient.XDragonSpiritDocument", GameStart.TipText);
			DragonSoulOperatorArg levelUp = new DragonSoulOperatorArg { op = DragonSoulOperation.DRAGONSOUL_OP_LEVELUP, id = 1 };
			GameStart.HideTip();
			// A failed operation reply shows its tip and its info is not applied: the level stays
			// 1 though the reply says 2.
			Process_RpcC2G_DragonSoulOperator.OnReply(levelUp, new DragonSoulOperatorRes { error = ErrorCode.ERR_FAILED, info = Info(1u, 2u) });
			Assert.Equal("Operation failed", GameStart.TipText);
			Assert.Equal(1u, Doc.GetSoulInfo(1u).CurLevel);

			// With too few items the activate button names the item and sends nothing.
			XDragonSpiritDlg dlg = DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton;
			dlg.UnLoad();
			dlg.SetVisible(true, true);
			// Spirit 1 inactive with one of item 2101 in the bag, against the 2 needed.
			Reply(Info(1u, 0u));
			GameStart.AddItems(server, GameStart.Item(1UL, 2101, 1));
			Click(dlg.uiBehaviour.m_activeBtn.gameObject.transform);
			Assert.Equal("Not enough Dragon Scale", GameStart.TipText);
			dlg.SetVisible(false, true);
		}

		[Fact]
		public void TheSkillListHoldsReachedShowcasesAndRefusesOneCoolingDownOrWhilePlaying()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Hall(server);
				XMainInterface main = DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton;
				main.UnLoad();
				main.SetVisible(true, true);
				// The spirit button is hidden until a reply with an active spirit arrives.
				Assert.False(main.uiBehaviour.m_DragonSoulBtn.IsVisible());
				main._dragonSoulSkillHandler.SetVisible(true);
				// Spirit 2 at level 1 has not reached its showcase stage, so only spirit 1 is listed.
				Reply(Info(1u, 2u, 0u, 2u), Info(2u, 1u));
				Assert.True(main.uiBehaviour.m_DragonSoulBtn.IsVisible());
				Transform list = main._dragonSoulSkillHandler.PanelObject.transform.Find("MotionFrame/MotionSV/MotionList");
				List<Transform> rows = new List<Transform>();
				for (int i = 0; i < list.childCount; i++)
				{
					if (list.GetChild(i).gameObject.activeSelf)
					{
						rows.Add(list.GetChild(i));
					}
				}
				Assert.Single(rows);
				Assert.False(rows[0].Find("Select").gameObject.activeSelf);

				Click(rows[0].GetComponent("XUISprite"));
				// While cooling down the tap is refused with the remaining seconds.
				Assert.Equal("This spirit skill is cooling down: 2s", GameStart.TipText);
				GameStart.Frames(25);
				// The row's Select mark, off right after the reply, is on after 25 frames.
				Assert.True(rows[0].Find("Select").gameObject.activeSelf);

				// Cooled down, a tap asks to play it and closes the list; while it plays, another tap is refused.
				Reply(Info(1u, 2u));
				Click(rows[0].GetComponent("XUISprite"));
				Assert.False(main._dragonSoulSkillHandler.IsVisible());
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_DragonSoulSkill, () => Doc.PlayskingSkill);
				main._dragonSoulSkillHandler.SetVisible(true);
				Click(rows[0].GetComponent("XUISprite"));
				Assert.Equal("A spirit skill is already playing", GameStart.TipText);
				// Back to normal and then in the fishing state, the outlook state refuses the tap.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_Normal, () => !Doc.PlayskingSkill);
				// The wait ends once the player's outlook state reads fishing.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_Fish, () => XSingleton<XAttributeMgr>.singleton.XPlayerData.Outlook.state.type == OutLookStateType.OutLook_Fish);
				Click(rows[0].GetComponent("XUISprite"));
				Assert.Equal("Spirit skills play only in the normal state", GameStart.TipText);
				main.SetVisible(false, true);
			}
		}

		[Fact]
		public void TheSkillNoticePlaysOnAShownRoleAndTellsThePlayerAndTheHallAsksOnlyWhenOpen()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Level 10 is below the system's open level of 20.
				Hall(server, 10u);
				GameStart.HideTip();
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				PtcG2C_DragonSoulSkillNtf ntf = new PtcG2C_DragonSoulSkillNtf();
				// A hash that names no spirit skill.
				ntf.Data = new DragonSoulSkillPtc { roleid = player.ID, skillhash = 1u };
				ntf.Process();
				player.IsVisible = false;
				ntf.Data.skillhash = XSingleton<XCommon>.singleton.XHash("dragon_soul_roar");
				// The second notice names a real skill but the player is hidden; neither notice
				// plays an effect or shows a tip.
				ntf.Process();
				Assert.Null(player.DragonSoulBuffFx);
				Assert.Null(GameStart.TipText);
				player.IsVisible = true;

				// Pushed through the server, the notice is handled on a later frame, so the tip is
				// awaited.
				server.Push(ntf.GetProtoType(), GameStart.Bytes(ntf.Data));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The Azure Drake roars for you!", GameStart.TipText);
				Assert.Equal("Effects/FX_DragonSoul_Buff_Roar", player.DragonSoulBuffFx.gameObject.name);

				// Below the system's open level the hall asks nothing; at it, it asks for the spirits.
				Assert.Empty(server.Received.FindAll(f => f.Type == GetSoul));
				// Raising the level to 20 and entering the hall again makes the hall send its
				// first spirit request.
				GameStart.LevelChange(server, 20u);
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				Sent<GetDragonSoulArg>(server, GetSoul, 1);
			}
		}

		/// <summary>
		/// Message type of the top rune request; its op is 1 on showing the view, 2 for a donation
		/// and 3 for the first-clear team.
		/// </summary>
		private const uint TopRune = 17747u;

		private static byte[] Nests(ErrorCode error, params TopDragonNestInfo[] infos)
		{
			TopDragonNestDonateRes res = new TopDragonNestDonateRes { error = error };
			// The error is sent with the nests, so a failed reply still carries nest data.
			res.infos.AddRange(infos);
			return GameStart.Bytes(res);
		}

		// The top rune view at level 45, nest 1 passed: nest 2 (open after nest 1) is the last
		// unlocked tab and is selected; nest 3 (level 60) is locked.
		private static XDragonNestTopRuneBehaviour OpenTopRune(GameServer.GameServer server)
		{
			Hall(server, 45u);
			server.QueueReply(TopRune, Nests(ErrorCode.ERR_SUCCESS, new TopDragonNestInfo { type = 1u, ispass = true }, new TopDragonNestInfo { type = 2u, strength = 50u, donatecount = 10, maxweak = 3u }));
			XDragonNestTopRuneView view = DlgBase<XDragonNestTopRuneView, XDragonNestTopRuneBehaviour>.singleton;
			// The document remembers a nest type from an earlier open; setting it to 0 before
			// showing makes every test start from the same tab choice.
			XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID).CurrTopRuneDNType = 0;
			view.UnLoad();
			view.SetVisible(true, true);
			// The nest name is drawn once the reply has come.
			Assert.True(GameStart.FramesUntil(() => view.uiBehaviour.m_NestName.GetText().Length > 0));
			return view.uiBehaviour;
		}

		[Fact]
		public void TopRuneViewShowsItsNestsAndItsEnterButtonMatchesATeam()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonNestTopRuneBehaviour ui = OpenTopRune(server);
				TopDragonNestDonateArg arg = Sent<TopDragonNestDonateArg>(server, TopRune, 1)[0];
				// The request sent on showing asks for nest type 1 with op 1.
				Assert.Equal(new uint[] { 1u, 1u }, new uint[] { arg.type, arg.op });
				List<Transform> tabs = Rows(ui.m_TabTplPool);
				Assert.Equal(3, tabs.Count);
				// Only the third tab, nest 3 at level 60, shows its lock at level 45.
				Assert.Equal(new[] { false, false, true }, tabs.ConvertAll(t => t.Find("BgNormal/Lock").gameObject.activeSelf));
				Assert.True(tabs[1].Find("BgSelected").gameObject.activeSelf);
				Assert.Equal("Red Cavern II", ui.m_NestName.GetText());
				// Table power 200000 at strength 50.
				Assert.Equal("[ff0000]100000[-]", ui.m_SugPPT.GetText());
				Assert.Equal("Water", ui.m_SugAttr.GetText());
				// Built from the reply's maxweak 3 and donatecount 10, over the nest's limit of
				// 200.
				Assert.Equal("Weakened 3: donated 10/200", ui.m_weakLb.GetText());
				Assert.Equal("x5", ui.m_DonateCostLb.GetText());
				// The first-clear rank is asked for on showing and on selecting the tab.
				Assert.Equal((uint)RankeType.FirstPassRank, Sent<ClientQueryRankListArg>(server, 39913u, 2)[1].RankType);

				Click((Component)ui.m_EnterBtn);
				TeamOPArg team = Sent<TeamOPArg>(server, 30954u, 1)[0];
				Assert.Equal(TeamOperate.TEAM_START_MATCH, team.request);
				// The match request must carry exactly this parameter for nest 2.
				Assert.Equal(61002UL, team.param);
			}
		}

		[Fact]
		public void TopRuneDonationFirstClearTeamAndRankComeBackFromTheirReplies()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonNestTopRuneBehaviour ui = OpenTopRune(server);
				// The donation reply raises the count to 25 and the weakening to 4, with no
				// strength given.
				server.QueueReply(TopRune, Nests(ErrorCode.ERR_SUCCESS, new TopDragonNestInfo { type = 2u, donatecount = 25, maxweak = 4u }));
				ui.m_DonateBtn.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ui.m_weakLb.GetText() == "Weakened 4: donated 25/200"));
				// The donation is the second top rune frame, with op 2.
				Assert.Equal(2u, Sent<TopDragonNestDonateArg>(server, TopRune, 2)[1].op);
				// Without a strength the table power is shown unscaled.
				Assert.Equal("[ff0000]200000[-]", ui.m_SugPPT.GetText());

				TopDragonNestDonateRes team = new TopDragonNestDonateRes();
				// One hero in the first-clear team, so the four-seat layout is shown rather than
				// the six-seat one.
				team.heroinfos.Add(new UnitAppearance { uID = 7UL, unitName = "Aria", unitType = 11u });
				server.QueueReply(TopRune, GameStart.Bytes(team));
				ui.FirstPassBtn.gameObject.SendMessage("OnClick");
				// The empty label hides once the team reply is drawn.
				Assert.True(GameStart.FramesUntil(() => !ui.emptyLb.IsVisible()));
				Assert.Equal(3u, Sent<TopDragonNestDonateArg>(server, TopRune, 3)[2].op);
				Assert.True(ui.m_fourPos.activeSelf && !ui.m_sixPos.activeSelf);
				Assert.Equal("Aria", GameStart.Label(ui.m_fourList[0].transform.GetChild(0), "Name/Lab"));

				ClientQueryRankListRes rank = new ClientQueryRankListRes { RankType = (uint)RankeType.FirstPassRank, RankList = new RankList() };
				RankData row = new RankData { Rank = 4u };
				row.RoleNames.Add("Aria");
				rank.RankList.RankData.Add(row);
				// Queued before the tap so the rank query is answered with this one row.
				server.QueueReply(39913u, GameStart.Bytes(rank));
				ui.m_RankBtn.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ui.PassRankObj.activeSelf && Rows(ui.m_itemRankPool).Count == 1));
				// Rank 4 in the reply shows as No.5.
				Assert.Equal("No.5", GameStart.Label(Rows(ui.m_itemRankPool)[0], "Rank"));
			}
		}

		[Fact]
		public void TopRuneLocksAndErrorsShowTheirTips()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonNestTopRuneBehaviour ui = OpenTopRune(server);
				// A level limit tells the expedition's level, not the limit's own.
				Rows(ui.m_TabTplPool)[2].gameObject.SendMessage("OnClick");
				Assert.Equal("Unlocks at level 50: Red Cavern III", GameStart.TipText);

				server.QueueReply(TopRune, Nests(ErrorCode.ERR_FAILED, new TopDragonNestInfo { type = 2u, donatecount = 99 }));
				ui.m_DonateBtn.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				// The failed reply's count of 99 is not applied; the nest keeps the 10 from the
				// first reply.
				Assert.Equal(10, XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID).GetInfoByType(2).donatecount);

				// Below the nest's level the enter button matches nothing.
				GameStart.LevelChange(server, 35u);
				Click((Component)ui.m_EnterBtn);
				Assert.Equal("Locked", GameStart.TipText);
				// Three frames give any match request time to reach the server, and none does.
				GameStart.Frames(3);
				Assert.Empty(server.Received.FindAll(f => f.Type == 30954u));
			}
		}
	}
}
