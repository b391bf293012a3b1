/*
 * Drives the skill code through the test harness. Server-pushed random warning notices are checked
 * against the skill core they land on. Charge scripts are checked against the fired results they
 * add to the main core. The skill virtual tab is checked against the aim joystick and the battle
 * skill document. The helpers build a notice, a skill core whose data holds one result, a placed
 * mob and a touch sample. The online tests poll frames after pushing, because a notice takes
 * effect on a later frame rather than during Push.
 */
using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class SkillWarningJoystickTests
	{
		/// <summary>
		/// Builds one notice for one target with two positions, (x, 0, z) and (x + 2, 1, z - 2).
		/// With x = 3 and z = 4 these are (3, 0, 4) and (5, 1, 2), which the first test expects in
		/// that order.
		/// </summary>
		private static WarningRandomSet Warnings(ulong firer, uint skill, ulong target, float x, float z)
		{
			WarningRandomSet set = new WarningRandomSet { Firer = firer, skill = skill };
			WarningRandomItem item = new WarningRandomItem { id = target };
			item.pos.Add(new Vec3 { x = x, y = 0f, z = z });
			item.pos.Add(new Vec3 { x = x + 2f, y = 1f, z = z - 2f });
			set.WarningItems.Add(item);
			return set;
		}

		/// <summary>
		/// The single result here, with index 2 and token 7, is the one every fired result in the
		/// charge test is expected to copy.
		/// </summary>
		private static XSkillCore Core(uint id)
		{
			XSkillData soul = new XSkillData();
			soul.Result.Add(new XResultData { Index = 2, Token = 7 });
			return new XSkillCore(id, soul);
		}

		/// <summary>
		/// Places the mob through CorrectMe with the given position and facing, which the charge
		/// test later finds in the fired results.
		/// </summary>
		private static XEntity Mob(ulong id, Vector3 pos, Vector3 face)
		{
			XEntity mob = new XEntity();
			mob.ID = id;
			mob.CorrectMe(pos, face, false, false);
			return mob;
		}

		private static XTouchItem Touch(int finger, float x, float y, TouchPhase phase)
		{
			return new XTouchItem { FingerId = finger, Position = new Vector2(x, y), Phase = phase };
		}

		[Fact]
		public void PushedWarningsArePlacedOnTheCastersSkill()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				XSkillCore core = Core(501u);
				player.SkillMgr.AttachSkill(core);
				server.Push(new PtcG2C_WarningRandomNtf().GetProtoType(), GameStart.Bytes(Warnings(player.ID, 501u, 88UL, 3f, 4f)));
				// Push only hands the notice over, and its effect shows on a later frame, so the
				// test polls until the core holds any entry.
				Assert.True(GameStart.FramesUntil(() => core.RandomWarningPos.Count > 0));
				// Positions are keyed by the target id of the notice item, 88 here.
				List<Vector3> places = core.RandomWarningPos[88UL];
				Assert.Equal(2, places.Count);
				Assert.Equal(new Vector3(3f, 0f, 4f), places[0]);
				Assert.Equal(new Vector3(5f, 1f, 2f), places[1]);
			}
		}

		[Fact]
		public void WarningsForAnUnknownCasterOrSkillAreDropped()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				XSkillCore core = Core(502u);
				player.SkillMgr.AttachSkill(core);
				uint type = new PtcG2C_WarningRandomNtf().GetProtoType();
				// The first notice names a firer that is not the player, and the second names a
				// skill id the player lacks; neither may add an entry.
				server.Push(type, GameStart.Bytes(Warnings(player.ID + 12345UL, 502u, 1UL, 1f, 1f)));
				server.Push(type, GameStart.Bytes(Warnings(player.ID, 999u, 2UL, 1f, 1f)));
				// A last notice that is placed shows the two before it have been handled.
				server.Push(type, GameStart.Bytes(Warnings(player.ID, 502u, 3UL, 1f, 1f)));
				Assert.True(GameStart.FramesUntil(() => core.RandomWarningPos.Count > 0));
				// Only the key from the third notice, 3, is expected.
				Assert.Equal(new[] { 3UL }, core.RandomWarningPos.Keys);
			}
		}

		[Fact]
		public void ChargeScriptsFireTheFirstResultFromEachLiveMob()
		{
			GameStart.Start();
			GameStart.Frames(1);
			XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
			XSkill skill = new XSkill { Firer = player, Token = 41L, MainCore = Core(600u) };
			XEntity dead = Mob(2UL, Vector3.zero, Vector3.forward);
			dead.Deprecated = true;
			// With no mob list the script has nothing to fire from.
			player.Skill.SkillMobs = null;
			// CallBomber returns false in every case here, so the test checks its effect through
			// FiredResults.
			Assert.False(Player_cleric_attack_chongjizhishou.CallBomber(skill));
			Assert.Empty(skill.MainCore.FiredResults);

			// Of these four entries only mobs 1 and 3 count: the deprecated mob and the null are
			// skipped, so each call adds two results.
			player.Skill.SkillMobs = new List<XEntity>
			{
				Mob(1UL, new Vector3(1f, 0f, 2f), new Vector3(0f, 0.5f, 3f)),
				dead,
				null,
				Mob(3UL, new Vector3(-4f, 0f, 5f), Vector3.zero)
			};
			// A leftover hurt target, which the calls are expected to clear.
			skill.MainCore.HurtTargets.Add(77UL);
			Assert.False(Player_cleric_attack_chongjizhishou.CallBomber(skill));
			Assert.False(Player_cleric_attack_chongjizhishou_ex.CallBomber(skill));
			List<XFiredResult> fired = skill.MainCore.FiredResults;
			// Two calls times two live mobs give four results.
			Assert.Equal(4, fired.Count);
			Assert.Empty(skill.MainCore.HurtTargets);
			// Every result carries the skill's token and firer, the core's id 600, and the index
			// and token of the core's result.
			Assert.All(fired, r => Assert.True(r.SkillToken == 41L && r.Firer == player && r.Index == 2 && r.SkillID == 600u && r.ResultToken == 7));
			Assert.Equal(new Vector3(1f, 0f, 2f), fired[0].Position);
			// The facing is flattened onto the ground; a mob without one faces its model's way.
			Assert.Equal(new Vector3(0f, 0f, 1f), fired[0].Face);
			// Mob 3's result comes right after mob 1's, so the skipped entries leave no gap.
			Assert.Equal(new Vector3(-4f, 0f, 5f), fired[1].Position);
			Assert.Equal(new Vector3(0f, 0f, 1f), fired[1].Face);
			// Clears the mob list so later tests on the shared player start without it.
			player.Skill.SkillMobs = null;
		}

		[Fact]
		public void SkillTabAimsAlongTheCameraAndCastsWhenLetGo()
		{
			GameStart.Start();
			GameStart.Frames(1);
			XBattleSkillDocument doc = XDocuments.GetSpecificDocument<XBattleSkillDocument>(XBattleSkillDocument.uuID);
			VirtualJoystick move = DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton;
			VirtualSkillJoystick aim = DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>.singleton;
			// The move joystick is loaded and its panel and knob widths are set to 100 and 50
			// before OnEnterScene; after that the test expects a MaxDistance of 75.
			move.Load();
			move.uiBehaviour.m_Panel.spriteWidth = 100;
			move.uiBehaviour.m_Joystick.spriteWidth = 50;
			XSkillVirtualTab tab = XSingleton<XSkillVirtualTab>.singleton;
			tab.OnEnterScene();
			Assert.Equal(75f, tab.MaxDistance);
			// The camera looks down at 30 degrees, turned to the right: its flattened facing is x.
			XSingleton<XScene>.singleton.GameCamera.CameraTrans.localEulerAngles = new Vector3(30f, 90f, 0f);
			// Records the cast count before the drag, so the check after release is relative to
			// it.
			int casts = doc.JoystickCastCount;

			// Opens the tab centred at (640, 360) and owned by finger 3.
			tab.EnableSkillJoystick(new Vector3(640f, 360f, 0f), new Vector2(640f, 360f), 3);
			// Finger 4 is not the owner, so Feed rejects it.
			Assert.False(tab.Feed(Touch(4, 700f, 360f, TouchPhase.Moved)));
			// A 10 pixel move by the owner is accepted but does not yet start aiming.
			Assert.True(tab.Feed(Touch(3, 650f, 360f, TouchPhase.Moved)));
			Assert.False(tab.Feeding);
			// A 200 pixel move up starts aiming, shows the aim joystick and sets the direction.
			Assert.True(tab.Feed(Touch(3, 640f, 560f, TouchPhase.Moved)));
			Assert.True(tab.Feeding);
			Assert.True(aim.IsVisible());
			// Up on the screen, turned through the camera's 90 degree yaw, points along world x;
			// Round clears small float errors.
			Assert.Equal(new Vector3(1f, 0f, 0f), Round(tab.Direction));
			// Up on the screen is -90 on the panel: the knob sits at most 75 up.
			Assert.Equal(new Vector3(0f, 75f, 0f), Round(aim.uiBehaviour.m_Joystick.gameObject.transform.localPosition));
			// The panel stays at the given centre, which lies well inside the screen.
			Assert.Equal(new Vector3(640f, 360f, 0f), aim.uiBehaviour.m_Panel.gameObject.transform.localPosition);

			// Ending the owning touch casts once in the aimed direction, hides the aim joystick
			// and frees the finger, which then reads -1.
			Assert.True(tab.Feed(Touch(3, 640f, 560f, TouchPhase.Ended)));
			Assert.Equal(casts + 1, doc.JoystickCastCount);
			Assert.Equal(new Vector3(1f, 0f, 0f), Round(doc.JoystickCastDirection));
			Assert.False(aim.IsVisible());
			Assert.Equal(-1, tab.FingerId);
			// Puts the shared camera back for the tests that follow.
			XSingleton<XScene>.singleton.GameCamera.CameraTrans.localEulerAngles = Vector3.zero;
		}

		[Fact]
		public void SkillTabKeepsItsCentreOnScreenAndFreezingCastsOnce()
		{
			GameStart.Start();
			GameStart.Frames(1);
			XBattleSkillDocument doc = XDocuments.GetSpecificDocument<XBattleSkillDocument>(XBattleSkillDocument.uuID);
			VirtualSkillJoystick aim = DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>.singleton;
			DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton.Load();
			DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton.uiBehaviour.m_Panel.spriteWidth = 100;
			DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton.uiBehaviour.m_Joystick.spriteWidth = 50;
			XSkillVirtualTab tab = XSingleton<XSkillVirtualTab>.singleton;
			tab.OnEnterScene();
			int casts = doc.JoystickCastCount;

			// Dragging left from a centre near the bottom left corner.
			tab.EnableSkillJoystick(new Vector3(10f, 10f, 0f), new Vector2(10f, 10f), 1);
			// The centre at (10, 10) is pushed to (75, 75), which is 75 from each edge. The touch
			// at (-30, 75) is then 105 left of that centre and level with it, so with an unturned
			// camera the direction is -x.
			Assert.True(tab.Feed(Touch(1, -30f, 75f, TouchPhase.Moved)));
			Assert.Equal(new Vector3(75f, 75f, 0f), aim.uiBehaviour.m_Panel.gameObject.transform.localPosition);
			Assert.Equal(new Vector3(-1f, 0f, 0f), Round(tab.Direction));

			// Freezing while aiming stops the aim and casts right away, one time.
			tab.Freezed = true;
			Assert.False(tab.Feeding);
			Assert.Equal(casts + 1, doc.JoystickCastCount);
			// Once frozen, the end of the touch is refused and casts nothing more.
			Assert.False(tab.Feed(Touch(1, -30f, 75f, TouchPhase.Ended)));
			// Unfreezing adds no cast either.
			tab.Freezed = false;
			Assert.Equal(casts + 1, doc.JoystickCastCount);
		}

		/// <summary>
		/// Rounds each part to three decimals. Adding 0f turns -0 into +0, so a tiny negative that
		/// rounds to zero equals a literal 0.
		/// </summary>
		private static Vector3 Round(Vector3 v)
		{
			return new Vector3((float)System.Math.Round(v.x, 3) + 0f, (float)System.Math.Round(v.y, 3) + 0f, (float)System.Math.Round(v.z, 3) + 0f);
		}
	}
}
