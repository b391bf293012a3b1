using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class PlayerStateTests
	{
		private static bool MachineRedPoint
		{
			get { return XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Machine); }
		}

		private static uint Hash(string name)
		{
			return XSingleton<XCommon>.singleton.XHash(name);
		}

		// A Knight Helm (equipment, worn on slot 1) at the infusion level given.
		private static Item Helm(ulong uid, uint psychicLevel)
		{
			Item helm = GameStart.Item(uid, 2103, 1);
			helm.psychicLevel = psychicLevel;
			return helm;
		}

		// The role notice fills the player and its bag, equipment as equipment.
		[Fact]
		public void TheRoleNoticeFillsThePlayerAndTheBag()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RoleAllInfo role = GameStart.Role(40u, 1u, Helm(60UL, 2u), GameStart.Item(70UL, 2111, 3));
				role.Brief.name = "Aster";
				GameStart.Login(server, role);
				XPlayerAttributes me = XSingleton<XAttributeMgr>.singleton.XPlayerData;
				Assert.Equal(new object[] { 40u, (RoleType)1, GameStart.RoleID }, new object[] { me.Level, me.Profession, me.RoleID });
				Assert.Same(XSingleton<XEntityMgr>.singleton.Player, XSingleton<XEntityMgr>.singleton.GetEntity(GameStart.RoleID));
				AssemblyShareDlg.singleton.SetVisible(true, true);
				Assert.Equal("Aster", AssemblyShareDlg.singleton.uiBehaviour.m_Name.GetText());
				AssemblyShareDlg.singleton.SetVisible(false, true);
				Assert.Equal(3UL, XBagDocument.BagDoc.GetItemCount(2111));

				ItemSystemDlg dlg = ItemSystemDlg.singleton;
				dlg.UnLoad();
				dlg.Load();
				dlg.SetVisible(true, true);
				EquipInjectPsychicDocument.Doc.SelectEquip(60UL, 0UL, false);
				Transform panel = dlg._equipInjectPsychicHandler.PanelObject.transform;
				Assert.Equal(new[] { "Knight Helm", "2" }, new[] { GameStart.Label(panel, "Top/Name"), GameStart.Label(panel, "Top/Level") });
				dlg.UnLoad();

				// A role that carries nothing comes with no bag, and logs in with an empty one.
				GameStart.Login(server, new RoleAllInfo { Brief = new RoleBrief { roleid = 1002UL, level = 2u } });
				Assert.Equal(0UL, XBagDocument.BagDoc.GetItemCount(2111));
			}
		}

		// An item change adds, changes and removes bag items, and the machine armor's red
		// point (a machine of the player's level activated by one Gacha Ticket) follows.
		[Fact]
		public void AnItemChangeAddsChangesAndRemovesItemsAndTheDocumentsFollow()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Hall(server, 15u, 1u);
				Assert.False(MachineRedPoint);
				GameStart.AddItems(server, GameStart.Item(7UL, 901, 1));
				Assert.True(MachineRedPoint);
				GameStart.ChangeItems(server, () => XBagDocument.BagDoc.GetItemCount(901) == 3UL, GameStart.Item(7UL, 901, 3));
				ItemChangedNtf removed = new ItemChangedNtf();
				removed.RemoveItems.Add(7UL);
				GameStart.Push(server, new PtcG2C_ItemChangedNtf(), removed, () => !MachineRedPoint);
				Assert.Null(XBagDocument.BagDoc.GetItemByUID(7UL));
			}
		}

		// A level change raises the player's level: the machine of level 10 and the helm
		// inherit of level 30 (its cost of 5 stones carried, its helm worn) get their red points.
		[Fact]
		public void ALevelChangeRaisesTheLevelAndTheDocumentsCheckIt()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RoleAllInfo role = GameStart.Role(5u, 1u, GameStart.Item(70UL, 2111, 5), GameStart.Item(71UL, 901, 1));
				role.Bag.Equips.Add(Helm(60UL, 0u));
				GameStart.Login(server, role);
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				EquipInheritData inherit = XEquipInheritDoc.Doc.EquipInheritDataList[0];
				// The warrior's own suit (level 30) comes before the suit of every class (level 1).
				Assert.Equal(new[] { false, true, false }, new[] { inherit.Get(1u)[0].HadRedPoint, inherit.Get(1u)[1].HadRedPoint, MachineRedPoint });

				GameStart.LevelChange(server, 30u);
				Assert.True(inherit.Get(1u)[0].HadRedPoint);
				Assert.True(MachineRedPoint);
			}
		}

		// The client-only buff notice gives the player its buffs; the one with active skills
		// switches them while it lasts (the notice's 1 s, not its row's 10 s).
		[Fact]
		public void TheClientOnlyBuffNoticeGivesThePlayerItsBuffs()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Login(server, 30u, 1u);
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				BuffList buffs = new BuffList { roleid = GameStart.RoleID };
				buffs.buffs.Add(new ClientOnlyBuffInfo { buffID = 7002, buffLevel = 1 });
				buffs.buffs.Add(new ClientOnlyBuffInfo { buffID = 7201, buffLevel = 1, effecttime = 1 });
				GameStart.Push(server, new PtcG2C_ClientOnlyBuffNotify(), buffs, () => player.Buffs.GetBuffByID(7201) != null);
				Assert.Equal(15f, player.Buffs.GetBuffByID(7002).BuffInfo.BuffDuration);
				Assert.Equal(2, player.Skill.ActiveStateSkills.Count);
				Assert.Equal(Hash("skill_slash"), player.Skill.ActiveStateSkills[Hash("skill_slash_ex")]);
				Assert.Equal(Hash("skill_whirl"), player.Skill.ActiveStateSkills[Hash("skill_whirl_ex")]);

				GameStart.Frames(11);
				Assert.Null(player.Buffs.GetBuffByID(7201));
				Assert.Empty(player.Skill.ActiveStateSkills);
				Assert.NotNull(player.Buffs.GetBuffByID(7002));
			}
		}

		// A buff given again takes the place of the one the player has, with its own time; a buff
		// without a table row is not given.
		[Fact]
		public void ABuffGivenAgainTakesThePlaceOfTheOldOneAndOneWithoutARowIsNotGiven()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Login(server, 30u, 1u);
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				BuffList buffs = new BuffList { roleid = GameStart.RoleID };
				buffs.buffs.Add(new ClientOnlyBuffInfo { buffID = 7201, buffLevel = 1, effecttime = 1 });
				GameStart.Push(server, new PtcG2C_ClientOnlyBuffNotify(), buffs, () => player.Buffs.GetBuffByID(7201) != null);
				XBuff first = player.Buffs.GetBuffByID(7201);
				buffs.buffs[0].effecttime = 3;
				buffs.buffs.Add(new ClientOnlyBuffInfo { buffID = 9999, buffLevel = 1 });
				GameStart.Push(server, new PtcG2C_ClientOnlyBuffNotify(), buffs, () => player.Buffs.GetBuffByID(7201) != first);
				Assert.Null(player.Buffs.GetBuffByID(9999));

				GameStart.Frames(11);
				Assert.NotNull(player.Buffs.GetBuffByID(7201));
				Assert.Equal(2, player.Skill.ActiveStateSkills.Count);
			}
		}
	}
}
