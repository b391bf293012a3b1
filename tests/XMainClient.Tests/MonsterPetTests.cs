/*
 * Drives the monster pet view and XMonsterPetDocument against the fake server. All pet requests
 * share one rpc type and differ by the op in their argument. Answer counts those frames before an
 * action, runs the action, answers every new frame with one canned reply and decodes the last one.
 * OpenView reloads the view, answers its base-info request with BaseInfo and returns the first
 * three family rows. Member, RewardRow and ChatText then find shown widgets by path. Tests check
 * labels, sprites and active states after clicks and presses, the carried pet entity and its
 * components, talk lines from notices, and the skill cooldown the server syncs per scene type.
 */
using System;
using System.Collections.Generic;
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
	public class MonsterPetTests
	{
		/// <summary>
		/// The one rpc type every pet request uses. Requests filters the received frames by it, and
		/// the arguments are told apart only by their op field.
		/// </summary>
		private const uint FollowerReqAll = 58221u;

		private static XMonsterPetDocument Doc
		{
			get
			{
				return XMonsterPetDocument.Doc;
			}
		}

		/// <summary>
		/// Returns every pet frame received so far, in arrival order. Answer depends on that order
		/// to pick out new frames by index.
		/// </summary>
		private static List<GameServer.ReceivedFrame> Requests(GameServer.GameServer server)
		{
			return server.Received.FindAll(f => f.Type == FollowerReqAll);
		}

		// Runs what sends the pet requests, answers each request it sent with the reply and returns
		// the last one as the server received it.
		private static FollowerReqArg Answer(GameServer.GameServer server, Action send, FollowerReqRes reply)
		{
			// The count taken before the action marks where this action's frames start, so frames
			// from earlier steps are not answered again.
			int before = Requests(server).Count;
			send();
			// The wait ends on the first new frame. The short sleep after it lets further requests
			// from the same action arrive before the list is read again.
			Assert.True(GameStart.FramesUntil(() => Requests(server).Count > before));
			Thread.Sleep(100);
			List<GameServer.ReceivedFrame> frames = Requests(server);
			// Every new frame gets the same reply. For example, with before 2 and four frames
			// received, frames 2 and 3 are answered and frame 3's argument is returned.
			for (int i = before; i < frames.Count; i++)
			{
				server.ReplyTo(frames[i], GameStart.Bytes(reply));
			}
			return GameStart.Message<FollowerReqArg>(frames[frames.Count - 1].Data);
		}

		private static FollowerMonsterClient Monster(uint id, uint star, double percent, uint attack)
		{
			// Builds a pet with its id, star and progress percent, plus one star attribute of id 1
			// holding the given attack value.
			FollowerMonsterClient monster = new FollowerMonsterClient { percent = percent, monster = new FollowerMonsterPB { id = id, star = star } };
			monster.monster.starattr.Add(new FollowerMonsterAttr { id = 1, value = attack });
			return monster;
		}

		// Family 1 (slimes) at 2 stars with Green Slime at 1 star, family 2 without stars.
		private static FollowerReqRes BaseInfo(uint allStars)
		{
			// all_combo_id and all_combo_star pair up by index: entry 0 gives family 1 two stars
			// and entry 1 gives family 2 none. Adding to one list without the other shifts every
			// later pair.
			FollowerReqRes res = new FollowerReqRes { master_level = 3 };
			res.baseinfo = new FollowerClientBaseInfo { allstarcount = allStars };
			res.baseinfo.all_combo_id.Add(1u);
			res.baseinfo.all_combo_star.Add(2u);
			res.baseinfo.all_combo_id.Add(2u);
			res.baseinfo.all_combo_star.Add(0u);
			// Attribute id 1 value 15 and id 3 value 80 are what the bonus panel later shows as
			// "Attack 15" and "HP 80".
			res.baseinfo.allattr.Add(new FollowerMonsterAttr { id = 1, value = 15 });
			res.baseinfo.allattr.Add(new FollowerMonsterAttr { id = 3, value = 80 });
			res.comboclient = new FollowerComboClient();
			// Percent 0.4567 is what the detail frame later shows as "45.7%".
			res.comboclient.monster.Add(Monster(101u, 1u, 0.4567, 10u));
			return res;
		}

		private static IXUILabel Label(Transform t, string path)
		{
			// The component is found by its type name and cast with as, so a component that does
			// not implement the interface gives null.
			return t.Find(path).GetComponent("XUILabel") as IXUILabel;
		}

		private static IXUISprite Sprite(Transform t, string path)
		{
			return t.Find(path).GetComponent("XUISprite") as IXUISprite;
		}

		// Opens the pet view, answers the base info requests it sends and returns its three family rows.
		private static Transform[] OpenView(GameServer.GameServer server, uint allStars)
		{
			MonsterPetView view = MonsterPetView.singleton;
			// A view loaded by an earlier start still holds that start's document.
			view.UnLoad();
			view.Load();
			// Showing the view is the action that sends the base-info request. Its argument must
			// carry op BASEINFO with comboid 1.
			FollowerReqArg arg = Answer(server, () => view.SetVisible(true, true), BaseInfo(allStars));
			Assert.Equal(FollowerReqType.FOLLOWER_RT_BASEINFO, arg.op);
			Assert.Equal(1u, arg.comboid);
			// Waits for both the base info and pet 101's client data, so the rows are filled
			// before they are read.
			Assert.True(GameStart.FramesUntil(() => Doc.BaseInfo != null && Doc.GetMonsterClinetInfo(101u) != null));
			Transform wrap = view.uiBehaviour.WrapContent.gameObject.transform;
			return new[] { GameStart.Row(wrap, 0), GameStart.Row(wrap, 1), GameStart.Row(wrap, 2) };
		}

		private static Transform Page
		{
			get
			{
				return MonsterPetView.singleton.uiBehaviour.m_ItemListPanel;
			}
		}

		private static Transform Detail
		{
			get
			{
				return MonsterPetView.singleton.uiBehaviour.m_DetailFrame;
			}
		}

		// The pet shown in a slot of the two-pet family layout.
		private static Transform Member(int slot)
		{
			// Inside a slot only the active child is the shown pet, so the first active one is
			// returned, or null if the slot shows nothing.
			Transform parent = Page.Find("Bg1/Icons/2/" + slot);
			for (int i = 0; i < parent.childCount; i++)
			{
				if (parent.GetChild(i).gameObject.activeSelf)
				{
					return parent.GetChild(i);
				}
			}
			return null;
		}

		// What the pet's chat bubble says, once it has one.
		private static string ChatText(XMonsterPet pet)
		{
			// The bubble is looked for only among the direct children of the pet's model, by the
			// name ChatBubble.
			Transform model = pet.Ator.transform;
			for (int i = 0; i < model.childCount; i++)
			{
				if (model.GetChild(i).name == "ChatBubble")
				{
					return Label(model.GetChild(i), "Text").GetText();
				}
			}
			return null;
		}

		[Fact]
		public void ViewShowsTheFamiliesPetsAttributesAndMasterStars()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Transform[] rows = OpenView(server, 2u);
				MonsterPetBehaviour ui = MonsterPetView.singleton.uiBehaviour;
				Assert.Equal(3u, XMonsterPetDocument.MasterLevel);
				// The part before the slash is the allstarcount of 2 sent in the base info.
				Assert.Equal("2/11", ui.m_StarNum.GetText());
				Assert.Equal("Slime Family", Label(rows[0], "Name").GetText());
				Assert.Equal("Slime Shield Lv.2", Label(rows[0], "Desc").GetText());
				Assert.Equal("Howl (not yet active)", Label(rows[1], "Desc").GetText());
				Assert.Equal("Dragon Kin", Label(rows[2], "Name").GetText());

				// The first family's page: its two pets with their stars, its skill at 2 stars.
				Transform first = Member(1);
				Assert.Equal("Green Slime", Label(first, "Name").GetText());
				// Green Slime's star count is 1, from pet 101 in the base info. The second member
				// has no entry in the reply and shows 0.
				Assert.Equal("1", Label(first, "Stars/StarTpl/On/Num").GetText());
				Assert.Equal("avatar_slime_green", Sprite(first, "Item/PetIcon").spriteName);
				Assert.Equal("0", Label(Member(2), "Stars/StarTpl/On/Num").GetText());
				Assert.Equal("icon_pet_slime", Sprite(Page, "Bg1/SkillTpl/Icon").spriteName);
				// The family skill's lock is hidden because family 1 was given 2 stars in the base
				// info.
				Assert.False(Page.Find("Bg1/SkillTpl/Lock").gameObject.activeSelf);

				// SendMessage calls the widget's OnClick handler as a real click would, which
				// opens the attribute frame.
				ui.m_BonusBtn.gameObject.SendMessage("OnClick");
				Transform attrs = ui.m_AttrFrame.Find("Panel");
				List<string> shown = new List<string>();
				for (int i = 0; i < attrs.childCount; i++)
				{
					Transform row = attrs.GetChild(i);
					// The AttrTpl template and inactive rows are skipped, so only rows filled from
					// the reply are collected, in panel order.
					if (row.gameObject.activeSelf && row.name != "AttrTpl")
					{
						shown.Add(Label(row, "Left").GetText() + " " + Label(row, "Right").GetText());
					}
				}
				Assert.Equal(new[] { "Attack 15", "HP 80" }, shown);
			}
		}

		[Fact]
		public void CarryFeedEquipCastAndRewardEachSendTheirRequestAndShowTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Transform[] rows = OpenView(server, 2u);
				MonsterPetBehaviour ui = MonsterPetView.singleton.uiBehaviour;
				Member(1).Find("Item/PetIcon").gameObject.SendMessage("OnClick");
				Assert.Equal("Green Slime", Label(Detail, "Left/Name").GetText());
				// The detail frame rounds pet 101's 0.4567 to one decimal place as 45.7%. The
				// button offers Follow because the pet is not carried yet.
				Assert.Equal("45.7%", Label(Detail, "Right/Process/ProcessValue").GetText());
				Assert.Equal("Follow", Label(Detail, "Right/Bottom/Follow/Label").GetText());

				// Holding the give button feeds the pet as the view's frames run, at most one feed each 0.2 s.
				GameStart.Frames(2);
				// The feed reply raises pet 101 to 2 stars with progress 0.1, which the detail
				// frame shows as "10%".
				FollowerReqRes fed = new FollowerReqRes { monsterclient = Monster(101u, 2u, 0.1, 15u) };
				GameObject give = Detail.Find("Right/Bottom/Give").gameObject;
				FollowerReqArg arg = Answer(server, () => give.SendMessage("OnPress", true), fed);
				// Releasing the press stops feeding. Every feed sent while it was held has already
				// been answered by Answer.
				give.SendMessage("OnPress", false);
				Assert.Equal(FollowerReqType.FOLLOWER_RT_COST_ITEM, arg.op);
				Assert.Equal(101u, arg.carry_monster_id);
				Assert.True(GameStart.FramesUntil(() => Label(Detail, "Right/Process/ProcessValue").GetText() == "10%"));
				Assert.Equal(2u, Doc.GetMonsterPetStarForPlayer(101u));

				// Clicking Follow sends CARRY_MONSTER. After the reply, the label reads Dismiss
				// and the member's Carry marker shows.
				arg = Answer(server, () => Detail.Find("Right/Bottom/Follow").gameObject.SendMessage("OnClick"), new FollowerReqRes());
				Assert.Equal(FollowerReqType.FOLLOWER_RT_CARRY_MONSTER, arg.op);
				Assert.True(GameStart.FramesUntil(() => Label(Detail, "Right/Bottom/Follow/Label").GetText() == "Dismiss"));
				Assert.True(Doc.IsMonsterBeCarried(101u));
				Assert.True(Member(1).Find("Carry").gameObject.activeSelf);

				// The active button sends CARRY_SKILL for family 1. After the reply, its label
				// reads Unequip skill and only row 0's State marker is shown.
				arg = Answer(server, () => Page.Find("Bg1/ActiveBtn").gameObject.SendMessage("OnClick"), new FollowerReqRes());
				Assert.Equal(FollowerReqType.FOLLOWER_RT_CARRY_SKILL, arg.op);
				Assert.Equal(1u, arg.carry_skill_combo_id);
				Assert.True(GameStart.FramesUntil(() => Label(Page, "Bg1/ActiveBtn/T").GetText() == "Unequip skill"));
				Assert.True(rows[0].Find("State").gameObject.activeSelf);
				Assert.False(rows[1].Find("State").gameObject.activeSelf);

				// The cast request is only checked for its op, USE_SKILL.
				arg = Answer(server, () => Doc.SendCastMonsterPetSkill(), new FollowerReqRes());
				Assert.Equal(FollowerReqType.FOLLOWER_RT_USE_SKILL, arg.op);

				// A reply with master_level 4 sets the document's static MasterLevel to 4.
				Answer(server, () => Doc.SendGetMasterLevel(), new FollowerReqRes { master_level = 4u });
				Assert.True(GameStart.FramesUntil(() => XMonsterPetDocument.MasterLevel == 4u));

				// Two stars reach the first reward tier and no other, so only its button shows.
				Assert.True(ui.m_rewardRedp.activeSelf);
				ui.m_BtnRewardBtn.gameObject.SendMessage("OnClick");
				Transform tier = RewardRow("2");
				Assert.True(tier.Find("Bg/Button").gameObject.activeSelf);
				Assert.False(RewardRow("5").Find("Bg/Button").gameObject.activeSelf);
				Assert.True(RewardRow("5").Find("Bg/UnReach").gameObject.activeSelf);
				// The tier needing 2 stars is claimed with master_level 1 in the argument. After
				// the reply the row shows Reach, its button hides and the reward red point clears.
				arg = Answer(server, () => tier.Find("Bg/Button").gameObject.SendMessage("OnClick"), new FollowerReqRes());
				Assert.Equal(FollowerReqType.FOLLOWER_RT_GET_MASTER_REWARD, arg.op);
				Assert.Equal(1u, arg.master_level);
				Assert.True(GameStart.FramesUntil(() => RewardRow("2").Find("Bg/Reach").gameObject.activeSelf));
				Assert.False(RewardRow("2").Find("Bg/Button").gameObject.activeSelf);
				Assert.False(ui.m_rewardRedp.activeSelf);

				// A star more on the carried pet makes it anew at that star.
				XMonsterPet pet = XSingleton<XEntityMgr>.singleton.Player.MonsterPet;
				Assert.Equal(2u, pet.StarNum);
				// A reply raising the carried pet 101 to star 3 marks the old entity Deprecated. A
				// new pet entity at StarNum 3 takes its place on the player.
				Answer(server, () => Doc.SendCostItem(), new FollowerReqRes { monsterclient = Monster(101u, 3u, 0.0, 20u) });
				Assert.True(GameStart.FramesUntil(() => XSingleton<XEntityMgr>.singleton.Player.MonsterPet != pet));
				Assert.True(pet.Deprecated);
				Assert.Equal(3u, XSingleton<XEntityMgr>.singleton.Player.MonsterPet.StarNum);
			}
		}

		// The shown reward row of the tier that needs the given stars.
		private static Transform RewardRow(string needStars)
		{
			Transform list = MonsterPetView.singleton.uiBehaviour.m_RewardFrame.Find("Bg/Bg/ScrollView");
			for (int i = 0; i < list.childCount; i++)
			{
				Transform row = list.GetChild(i);
				// A row matches only if it is active, made from RewardTpl, and its level label
				// equals needStars exactly. Otherwise the result is null.
				if (row.gameObject.activeSelf && row.name.StartsWith("RewardTpl") && Label(row, "Bg/Point/Level").GetText() == needStars)
				{
					return row;
				}
			}
			return null;
		}

		[Fact]
		public void CarriedPetFollowsThePlayerWithItsComponentsAndSaysItsLine()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The player is put in a hall scene before the pet is carried, and the talk types
				// used later are hall ones.
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				XMonsterPet pet = CarryWolf(server);
				Assert.Equal("Grey Wolf", pet.Name);
				// The pet's MaterID is the carrying player's id, and its billboard shows the 2
				// stars pet 201 was added with.
				Assert.Equal(player.ID, pet.MaterID);
				Assert.Equal(2u, (pet.GetXComponent(XBillboardComponent.uuID) as XBillboardComponent).Stars);
				foreach (uint uuID in new[] { XCharacterShowChatComponent.uuID, XMoveComponent.uuID, XChargeComponent.uuID, XBuffComponent.uuID, XRotationComponent.uuID, XAudioComponent.uuID, XEndureComponent.uuID, XNavigationComponent.uuID, XAIComponent.uuID })
				{
					Assert.NotNull(pet.GetXComponent(uuID));
				}

				FollowerMonsterTalk talk = new FollowerMonsterTalk();
				// talkid is the talk type, and talk_index 1 picks the hall line the bubble must
				// show.
				talk.talk.Add(new FollowerTalkData { talkid = (uint)MonsterTalkType.Hall_Type, talk_index = 1u });
				server.Push(new PtcG2C_FollowerMonsterTalkNtf().GetProtoType(), GameStart.Bytes(talk));
				Assert.True(GameStart.FramesUntil(() => ChatText(pet) == "The hall is busy today."));
			}
		}

		[Fact]
		public void SkillTipShowsTheChosenFamilysSkillAtItsStars()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				OpenView(server, 2u);
				Page.Find("Bg1/SkillTpl").gameObject.SendMessage("OnClick");
				Transform tip = Page.Find("MonsterSkillTipDlg/Bg/Bg/ToolTipCaptian");
				Assert.Equal("Slime Shield", Label(tip, "TopFrame/Name").GetText());
				Assert.Equal("Lv.2", Label(tip, "TopFrame/SkillTpl/Level").GetText());
				Assert.Equal("Needs 2 family stars", Label(tip, "TopFrame/Condition").GetText());
				Assert.Equal("Shields you for 20% of your HP.", Label(tip, "MiddleFrame/Desc").GetText());
				Assert.Equal("Next: shields you for 20% of your HP.", Label(tip, "NextFrame/Desc").GetText());
				Assert.Equal("Lose 50% HP or strike an 8 hit combo", Label(tip, "UseCondition/Desc").GetText());
			}
		}

		// Carries the player's pet 201 at 2 stars.
		private static XMonsterPet CarryWolf(GameServer.GameServer server)
		{
			// Pet 201 is added to the player's pets before carrying it, so its star is known when
			// the carry reply arrives.
			XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster.Add(new FollowerMonsterPB { id = 201u, star = 2u });
			Answer(server, () => Doc.SendCarryMonster(201u), new FollowerReqRes());
			Assert.True(GameStart.FramesUntil(() => XSingleton<XEntityMgr>.singleton.Player.MonsterPet != null));
			return XSingleton<XEntityMgr>.singleton.Player.MonsterPet;
		}

		private static void PushTalk(GameServer.GameServer server, params MonsterTalkType[] types)
		{
			FollowerMonsterTalk talk = new FollowerMonsterTalk();
			foreach (MonsterTalkType type in types)
			{
				// Only talkid is set on each entry, so every line comes from its type alone.
				talk.talk.Add(new FollowerTalkData { talkid = (uint)type });
			}
			server.Push(new PtcG2C_FollowerMonsterTalkNtf().GetProtoType(), GameStart.Bytes(talk));
		}

		[Fact]
		public void FeedingAPetAtItsLastStarSendsNothingAndAFailedFeedShowsWhereTheMissingItemIsGot()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Pet 101 at star 3 has all its stars: SendCostItem shows the tip, sends no
				// request and leaves MesIsBack true.
				XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster.Add(new FollowerMonsterPB { id = 101u, star = 3u });
				Doc.CurrentSelectMonsterID = 101u;
				GameStart.HideTip();
				Doc.SendCostItem();
				Assert.Equal("This pet has all its stars", GameStart.TipText);
				Assert.True(Doc.MesIsBack);

				// Pet 201 has no star yet, so its first star's cost is the one looked at.
				Doc.CurrentSelectMonsterID = 201u;
				GameStart.HideTip();
				// A failing feed reply: MesIsBack is false while the request is out and true again
				// once the reply is handled. The reply brings the failure tip and opens
				// ItemAccessDlg for the missing item.
				Answer(server, () => Doc.SendCostItem(), new FollowerReqRes { ret = ErrorCode.ERR_FAILED });
				Assert.False(Doc.MesIsBack);
				Assert.True(GameStart.FramesUntil(() => Doc.MesIsBack));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.True(DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.IsVisible());
				Assert.Equal("Healing Potion", DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.uiBehaviour.m_Name.GetText());
				// ItemAccessDlg is a singleton, so it is hidden again and no open dialog is left
				// behind.
				DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.SetVisible(false, true);
			}
		}

		[Fact]
		public void EquippedFamilyIsUnequippedAndTheServersSkillCooldownCountsOnlyInItsScenes()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Family 1 is already the carried combo skill, so equipping selected group 1 sends
				// carry_skill_combo_id 0 and the reply sets carry_combo_skill to 0.
				XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill = 1u;
				Doc.CurrentSelectGroupID = 1u;
				FollowerReqArg arg = Answer(server, () => Doc.SendEquipMonsterSkill(), new FollowerReqRes());
				Assert.Equal(0u, arg.carry_skill_combo_id);
				Assert.True(GameStart.FramesUntil(() => XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill == 0u));

				uint skillSyn = new PtcG2C_FollowerSkillSyn().GetProtoType();
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				// In the hall scene the synced cooldown is not applied, and LeftCD stays 0 after
				// three frames.
				server.Push(skillSyn, GameStart.Bytes(new FollowerSkillPara { leftcd = 20f, wiatpercent = 50u }));
				GameStart.Frames(3);
				Assert.Equal(0f, Doc.LeftCD);

				// In a scene whose pet skill the server drives, the first cooldown is the whole of it.
				GameStart.EnterScene(server, 2u, SceneType.SCENE_WORLDBOSS);
				server.Push(skillSyn, GameStart.Bytes(new FollowerSkillPara { leftcd = 20f, wiatpercent = 50u }));
				Assert.True(GameStart.FramesUntil(() => Doc.LeftCD == 20f));
				// After a first sync of 20 in the world boss scene, leftcd 5 gives TimerPercent
				// 0.25, that is 5 over the first value of 20. With wiatpercent 100, casting is
				// still not allowed.
				server.Push(skillSyn, GameStart.Bytes(new FollowerSkillPara { leftcd = 5f, wiatpercent = 100u }));
				Assert.True(GameStart.FramesUntil(() => Doc.LeftCD == 5f));
				Assert.Equal(0.25f, Doc.TimerPercent);
				Assert.False(Doc.CanCastSkill);
				// With the cooldown at 0, wiatpercent 200 allows casting and 150 does not. So
				// CanCastSkill depends on that value as well as on the cooldown.
				server.Push(skillSyn, GameStart.Bytes(new FollowerSkillPara { leftcd = 0f, wiatpercent = 200u }));
				Assert.True(GameStart.FramesUntil(() => Doc.CanCastSkill));
				server.Push(skillSyn, GameStart.Bytes(new FollowerSkillPara { leftcd = 0f, wiatpercent = 150u }));
				Assert.True(GameStart.FramesUntil(() => !Doc.CanCastSkill));
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			}
		}

		[Fact]
		public void PetSaysSeveralLinesFifteenSecondsApartAndASpendingLineOnceTheMallCloses()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				XMonsterPet pet = CarryWolf(server);
				// Both lines are queued together: the hall line shows first and still shows after
				// 145 more frames. The scene line has replaced it by 10 frames later.
				PushTalk(server, MonsterTalkType.Hall_Type, MonsterTalkType.Enter_Scene_Type);
				Assert.True(GameStart.FramesUntil(() => ChatText(pet) == "Home at last!"));
				GameStart.Frames(145);
				Assert.Equal("Home at last!", ChatText(pet));
				GameStart.Frames(10);
				Assert.Equal("A new place to explore!", ChatText(pet));

				// While the mall dialog is open, the consume line is held back and the old line
				// still shows after 5 frames. Closing the dialog lets the spending line appear.
				DlgBase<GameMallDlg, TabDlgBehaviour>.singleton.SetVisible(true, true);
				PushTalk(server, MonsterTalkType.Consume_Type);
				GameStart.Frames(5);
				Assert.Equal("A new place to explore!", ChatText(pet));
				DlgBase<GameMallDlg, TabDlgBehaviour>.singleton.SetVisible(false, true);
				Assert.True(GameStart.FramesUntil(() => ChatText(pet) == "That was worth every coin."));
			}
		}
	}
}
