/*
 * Covers the skill screens and their helpers. The reset view and the recommended-skills document
 * are run against a fake server. The file also covers skill config lookup by level, buffs that
 * swap skills, and the tutorial commands that hide skills or the learn button. Skills are referred
 * to by hashed names built with the game's XHash, and records and buff rows are made in code. The
 * online tests queue the server's reply before the click or send that triggers the request, so the
 * reply is waiting when the request comes in.
 */
using System;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.Tutorial.Command;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class SkillsTests
	{
		/// <summary>
		/// Message type of the recommended-skill request and reply, used both to queue the reply
		/// and to wait for the request.
		/// </summary>
		private const uint RecommendSkillOper = 57731u;

		private static uint Hash(string name)
		{
			return XSingleton<XCommon>.singleton.XHash(name);
		}

		/// <summary>
		/// Builds a record holding the hashes of the named skills; the reset view lists the setup
		/// skills that are missing from it.
		/// </summary>
		private static SkillRecord Record(params string[] skills)
		{
			SkillRecord record = new SkillRecord();
			foreach (string skill in skills)
			{
				record.skills.Add(Hash(skill));
			}
			return record;
		}

		/// <summary>
		/// Parses a two-line tab-separated table, a header and then one row with BuffID 100, and
		/// returns that row.
		/// </summary>
		private static BuffTable.RowData BuffRow(string activeSkills)
		{
			BuffTable table = new BuffTable();
			table.ReadLines(new[] { "BuffID\tActiveSkills", "100\t" + activeSkills });
			return table.Table[0];
		}

		private static XTutorialCmd Cmd(string param1, string param2, string param3)
		{
			return new XTutorialCmd { param1 = param1, param2 = param2, param3 = param3 };
		}

		[Fact]
		public void ResetViewSendsTheSetupAndTheReplyIsKeptForIt()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSkillsResetView view = DlgBase<XSkillsResetView, XSkillsResetBehavior>.singleton;
				view.SetVisible(false, true);
				view.SetVisible(true, true);
				Transform wrap = view.uiBehaviour.SkillsWrapContent.gameObject.transform;
				// True while any row under the wrap content is active, which is how the list shows
				// that it has entries.
				Func<bool> anyRow = () => Enumerable.Range(0, wrap.childCount).Any(i => wrap.GetChild(i).gameObject.activeSelf);
				// With no setup reply yet, refreshing lists nothing and hides the learn button.
				view.Refresh(3);
				Assert.False(anyRow());
				Assert.False(view.uiBehaviour.LearnBtn.gameObject.activeSelf);
				Assert.NotNull(XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID).BlackHouse);

				// The setup's skills that the player's record lacks are listed.
				RecommendSkillOperRes setup = new RecommendSkillOperRes();
				setup.skills.AddRange(new uint[] { Hash("skill_slash"), Hash("skill_whirl"), Hash("mecha_dash") });
				// Sets the player's record to hold only mecha_dash and waits until the tree
				// document has it.
				GameStart.Call(server, new RpcC2G_ChangeSkillSet(), new ChangeSkillSetRes { record = Record("mecha_dash") }, () => XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID).SkillRecord != null);
				server.QueueReply(RecommendSkillOper, GameStart.Bytes(setup));
				// Clicking Use sends the request, which the queued setup answers.
				view.uiBehaviour.UseBtn.gameObject.SendMessage("OnClick");
				// The request's op is expected to be 5.
				Assert.Equal(5u, GameStart.Message<RecommendSkillOperArg>(server.WaitFor(RecommendSkillOper, 5000).Data).op);
				Assert.Equal("Slash", GameStart.Label(GameStart.Row(wrap, 0), "SkillName"));
				Assert.Equal("Whirlwind", GameStart.Label(GameStart.Row(wrap, 1), "SkillName"));
				// mecha_dash is already in the record, so only two of the three setup skills give
				// active rows.
				Assert.Equal(2, Enumerable.Range(0, wrap.childCount).Count(i => wrap.GetChild(i).gameObject.activeSelf));

				// Once the record holds them, none is listed.
				GameStart.Call(server, new RpcC2G_ChangeSkillSet(), new ChangeSkillSetRes { record = Record("skill_slash", "skill_whirl", "mecha_dash") }, () => XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID).SkillRecord.skills.Count == 3);
				server.QueueReply(RecommendSkillOper, GameStart.Bytes(setup));
				view.uiBehaviour.UseBtn.gameObject.SendMessage("OnClick");
				// The list is refreshed on a later frame, so the test polls for it.
				Assert.True(GameStart.FramesUntil(() => !anyRow()));
				Assert.True(view.IsVisible());

				// The block button closes the view.
				view.uiBehaviour.BlockBtn.gameObject.SendMessage("OnClick");
				Assert.False(view.IsVisible());
			}
		}

		[Fact]
		public void RecommendReplyIsKeptForItsSetupTypeAndAnErrorKeepsNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XSkillsRecommendedDocument doc = XSkillsRecommendedDocument.Doc;
				server.QueueReply(RecommendSkillOper, GameStart.Bytes(new RecommendSkillOperRes()));
				// A request with 4 is expected to keep its reply under 2 and nothing under 3.
				doc.SendRecommendSkillsOp(4u);
				Assert.True(GameStart.FramesUntil(() => doc.GetRecommendSkillsRes(2) != null));
				RecommendSkillOperRes kept = doc.GetRecommendSkillsRes(2);
				Assert.Null(doc.GetRecommendSkillsRes(3));
				// An empty setup has no unlearned skills.
				Assert.Empty(doc.GetUnlearnedSkills(2));

				RecommendSkillOperRes failed = new RecommendSkillOperRes();
				failed.errorcode = ErrorCode.ERR_FAILED;
				server.QueueReply(RecommendSkillOper, GameStart.Bytes(failed));
				doc.SendRecommendSkillsOp(4u);
				// Waits for the tip, which shows the reply was handled.
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The earlier reply is still the same object, so the failed reply replaced
				// nothing.
				Assert.Same(kept, doc.GetRecommendSkillsRes(2));
			}
		}

		[Fact]
		public void SkillConfigIsFoundByLevelAndAnUnlearnedSkillShowsItsFirstLevel()
		{
			XSkillEffectMgr mgr = XSingleton<XSkillEffectMgr>.singleton;
			// Level 0, meaning not yet learned, gets the level 1 config and level 2 gets its own;
			// level 3 has no config here, and neither does an unknown skill.
			Assert.Equal(1u, mgr.GetSkillConfig(Hash("skill_slash"), 0u).SkillLevel);
			Assert.Equal(2u, mgr.GetSkillConfig(Hash("skill_slash"), 2u).SkillLevel);
			Assert.Null(mgr.GetSkillConfig(Hash("skill_slash"), 3u));
			Assert.Null(mgr.GetSkillConfig(Hash("skill_none"), 0u));
		}

		[Fact]
		public void BuffWithoutSkillPairsGetsNoEffectAndTheBuffListSwitchesBothWays()
		{
			GameStart.Start();
			XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
			XBuff plain = new XBuff();
			plain.BuffInfo = BuffRow("");
			// A buff with no skill pairs is not turned into a skill-swap effect.
			Assert.False(XBuffSkillsActive.TryCreate(plain.BuffInfo, plain));

			// The pair maps skill_slash to skill_slash_ex. Switching it on adds the hash of the
			// right-hand name, and switching it off leaves the map empty.
			UIBuffInfo shown = new UIBuffInfo { buffInfo = BuffRow("skill_slash=skill_slash_ex") };
			XBuffSkillsActive.TrySkillsActive(player, shown, true);
			Assert.True(player.Skill.ActiveStateSkills.ContainsKey(Hash("skill_slash_ex")));
			XBuffSkillsActive.TrySkillsActive(player, shown, false);
			Assert.Empty(player.Skill.ActiveStateSkills);
		}

		[Fact]
		public void TutorialCommandsHideTheSkillsAndTheLearnButtonTheyName()
		{
			GameStart.Start();
			BattleMain battle = DlgBase<BattleMain, BattleMainBehaviour>.singleton;
			battle.UnLoad();
			battle.SetVisible(true, true);
			// Each param names a skill slot to hide and the empty second param is ignored, so
			// slots 1 and 3 hide while 0 and 2 stay.
			XCommandHideSkills hide = new XCommandHideSkills { _cmd = Cmd("1", "", "3") };
			Assert.True(hide.Execute());
			Transform panel = battle.uiBehaviour.m_SkillPanel;
			Assert.True(panel.Find("Skill0").gameObject.activeSelf);
			Assert.False(panel.Find("Skill1").gameObject.activeSelf);
			Assert.True(panel.Find("Skill2").gameObject.activeSelf);
			Assert.False(panel.Find("Skill3").gameObject.activeSelf);

			XSkillTreeView tree = DlgBase<XSkillTreeView, XSkillTreeBehaviour>.singleton;
			tree.SetVisible(true, true);
			// param1 names the button and param2 chooses what happens to it: 0 hides it and 2
			// shows it.
			XCommandIsShowButton show = new XCommandIsShowButton { _cmd = Cmd("LearnSkillButton", "0", null) };
			Assert.True(show.Execute());
			Assert.False(tree.uiBehaviour.m_LearnSkillButton.IsVisible());
			show._cmd.param2 = "2";
			Assert.True(show.Execute());
			Assert.True(tree.uiBehaviour.m_LearnSkillButton.IsVisible());
		}

		[Fact]
		public void TutorialCommandsNeedTheirParamsAndChangeNothingElse()
		{
			GameStart.Start();
			XSkillTreeView tree = DlgBase<XSkillTreeView, XSkillTreeBehaviour>.singleton;
			tree.SetVisible(true, true);
			tree.uiBehaviour.m_LearnSkillButton.SetVisible(true);
			// Without param2 the command fails and is not marked executed.
			XCommandIsShowButton missing = new XCommandIsShowButton { _cmd = Cmd("LearnSkillButton", null, null) };
			Assert.False(missing.Execute());
			Assert.False(missing.Executed);
			// A button name it does not handle still counts as executed, but the learn button
			// stays shown.
			XCommandIsShowButton other = new XCommandIsShowButton { _cmd = Cmd("OtherButton", "0", null) };
			Assert.True(other.Execute());
			Assert.True(other.Executed);
			Assert.True(tree.uiBehaviour.m_LearnSkillButton.IsVisible());

			// With the battle screen unloaded, hiding skills still succeeds and does not load it.
			DlgBase<BattleMain, BattleMainBehaviour>.singleton.UnLoad();
			XCommandHideSkills hide = new XCommandHideSkills { _cmd = Cmd("0", null, null) };
			Assert.True(hide.Execute());
			Assert.False(DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsLoaded());
		}
	}
}
