using System.Collections.Generic;
using TALNEVEX;
using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class SpectateTests
	{
		/// <summary>
		/// Message types that these tests push or wait for.
		/// </summary>
		private const uint NotifyRoleEmpty = 1540u;

		private const uint QueryRoleStateAck = 53402u;

		private const uint HorseFailTips = 2357u;

		private const uint MobaAddExp = 71201u;

		private const uint OutLookChange = 71202u;

		private const uint LeaveSceneReq = 70801u;

		private static BattleMain Battle
		{
			get { return DlgBase<BattleMain, BattleMainBehaviour>.singleton; }
		}

		private static SpectateSceneView SpectateScene
		{
			get { return DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton; }
		}

		/// <summary>
		/// Builds an outlook change for one role with the given display fashions.
		/// </summary>
		private static OutLookChangeNtf Outlook(ulong roleid, params uint[] fashions)
		{
			OutLook outlook = new OutLook { display_fashion = new OutLookDisplayFashion() };
			outlook.display_fashion.display_fashions.AddRange(fashions);
			return new OutLookChangeNtf { roleid = roleid, outlook = outlook };
		}

		// Pushes a notice, then an outlook change of the player after it; once the player shows the
		// marker fashion, the notice before it has been handled too.
		private static void PushAndHandle(GameServer.GameServer server, uint type, byte[] data, uint marker)
		{
			XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
			server.Push(type, data);
			server.Push(OutLookChange, GameStart.Bytes(Outlook(player.ID, marker)));
			// Relies on notices being handled in the order pushed; each caller uses its own
			// marker, so an earlier marker cannot satisfy a later wait.
			Assert.True(GameStart.FramesUntil(() => player.Attributes.Outlook.DisplayFashions.Contains(marker)));
		}

		[Fact]
		public void OutlookChangeReplacesTheFashionsOfTheRoleShown()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
				// A change for another role must leave the player alone, and the second change
				// replaces the player's fashions with 101 and 102.
				server.Push(OutLookChange, GameStart.Bytes(Outlook(player.ID + 1000UL, 7u)));
				server.Push(OutLookChange, GameStart.Bytes(Outlook(player.ID, 101u, 102u)));
				Assert.True(GameStart.FramesUntil(() => player.Attributes.Outlook.DisplayFashions.Count == 2));
				Assert.Equal(new List<uint> { 101u, 102u }, player.Attributes.Outlook.DisplayFashions);
			}
		}

		[Fact]
		public void RoleStatesReachTheBattleAndBothSpectatePanels()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Battle.SetVisible(true, true);
				SpectateScene.SetVisible(true, true);
				QueryRoleStateAck ack = new QueryRoleStateAck();
				ack.roleids.AddRange(new ulong[] { 11UL, 12UL });
				// States pair with role ids by position, so role 11 has state 1 and role 12 has
				// state 4.
				ack.state.AddRange(new uint[] { 1u, 4u });
				server.Push(QueryRoleStateAck, GameStart.Bytes(ack));
				XSpectateTeamMonitorHandler spectate = SpectateScene.SpectateTeamMonitor;
				// The right monitor is updated on a later frame; once it holds both states, the
				// others are checked as well.
				Assert.True(GameStart.FramesUntil(() => spectate.m_TeamMonitor_Right.RoleStates.Count == 2));
				Assert.Equal(4u, Battle.TeamMonitor.RoleStates[12UL]);
				Assert.Equal(1u, spectate.m_TeamMonitor_Left.RoleStates[11UL]);
				Assert.Equal(4u, spectate.m_TeamMonitor_Right.RoleStates[12UL]);
				Battle.SetVisible(false, true);
				SpectateScene.SetVisible(false, true);
			}
		}

		[Fact]
		public void HiddenPanelsAreSkippedByTheRoleStates()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Battle.SetVisible(false, true);
				SpectateScene.SetVisible(true, true);
				XSpectateTeamMonitorHandler spectate = SpectateScene.SpectateTeamMonitor;
				// Hiding the right monitor and the battle screen leaves only the left monitor to
				// take the state.
				spectate.m_TeamMonitor_Right.SetVisible(false);
				QueryRoleStateAck ack = new QueryRoleStateAck();
				ack.roleids.Add(21UL);
				ack.state.Add(5u);
				PushAndHandle(server, QueryRoleStateAck, GameStart.Bytes(ack), 9001u);
				Assert.Equal(5u, spectate.m_TeamMonitor_Left.RoleStates[21UL]);
				Assert.False(spectate.m_TeamMonitor_Right.RoleStates.ContainsKey(21UL));
				// The battle monitor may not exist while the screen is hidden, so null also
				// passes.
				Assert.True(Battle.TeamMonitor == null || !Battle.TeamMonitor.RoleStates.ContainsKey(21UL));
				spectate.m_TeamMonitor_Right.SetVisible(true);
				SpectateScene.SetVisible(false, true);
			}
		}

		[Fact]
		public void SpectatorIsAskedBackToTheMainCityAndOkLeavesTheScene()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Modal.SetVisible(false, true);
				// Only a spectator gets the prompt; the flag is reset in finally so other tests
				// run as a player.
				XSingleton<XScene>.singleton.bSpectator = true;
				try
				{
					// The notice has no body.
					server.Push(NotifyRoleEmpty, new byte[0]);
					Assert.True(GameStart.FramesUntil(() => GameStart.Modal.IsVisible()));
					Assert.Equal(XStringDefineProxy.GetString("SPECTATE_BACK_TO_MAIN_CITY"), GameStart.Modal.uiBehaviour.m_Text.GetText());
					// OK sends the leave-scene request and closes the prompt.
					GameStart.Modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
					Assert.NotNull(server.WaitFor(LeaveSceneReq, 5000));
					Assert.False(GameStart.Modal.IsVisible());
				}
				finally
				{
					XSingleton<XScene>.singleton.bSpectator = false;
				}
			}
		}

		[Fact]
		public void NoBackTipForAPlayerOrWhileTheSpectateRewardShows()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Modal.SetVisible(false, true);
				// As a player, the notice shows nothing.
				PushAndHandle(server, NotifyRoleEmpty, new byte[0], 9002u);
				Assert.False(GameStart.Modal.IsVisible());
				XSingleton<XScene>.singleton.bSpectator = true;
				// While the spectate reward view shows, even a spectator gets no prompt.
				DlgBase<SpectateLevelRewardView, SpectateLevelRewardBehaviour>.singleton.SetVisible(true, true);
				try
				{
					PushAndHandle(server, NotifyRoleEmpty, new byte[0], 9003u);
					Assert.False(GameStart.Modal.IsVisible());
				}
				finally
				{
					XSingleton<XScene>.singleton.bSpectator = false;
					DlgBase<SpectateLevelRewardView, SpectateLevelRewardBehaviour>.singleton.SetVisible(false, true);
				}
			}
		}

		[Fact]
		public void MobaExperienceShowsOnlyOnTheMobaBattleScreen()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Battle.UnLoad();
				// In a hall scene the moba handler is not created, so the notice has nowhere to
				// go.
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				Battle.SetVisible(true, true);
				PushAndHandle(server, MobaAddExp, GameStart.Bytes(new MobaAddExpNtf { addexp = 20.0, posxz = 7u }), 9004u);
				Assert.Null(Battle.m_MobaBattleHandler);
				Battle.UnLoad();
				// After entering a moba scene, showing the battle screen creates the handler.
				GameStart.EnterScene(server, 0u, SceneType.SCENE_MOBA);
				try
				{
					Battle.SetVisible(true, true);
					// An addexp of 35.0 is kept as 35 and shown as the label text, while posxz is
					// kept as given.
					server.Push(MobaAddExp, GameStart.Bytes(new MobaAddExpNtf { addexp = 35.0, posxz = 65537u }));
					MobaBattleHandler moba = Battle.m_MobaBattleHandler;
					Assert.True(GameStart.FramesUntil(() => moba.LastAddExp == 35u));
					Assert.Equal(65537u, moba.LastAddExpPosXZ);
					Assert.Equal("35", (moba.transform.Find("GetExp").GetComponent("XUILabel") as IXUILabel).GetText());
				}
				finally
				{
					Battle.UnLoad();
					// Returns the shared scene to the hall for other tests.
					XSingleton<XScene>.singleton.SetScene(0u, SceneType.SCENE_HALL);
				}
			}
		}

		[Fact]
		public void HorseFailNoticeEndsTheWaitOfTheMainScreen()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMainInterface main = XMainInterface.singleton;
				// With no wait handler, the notice must pass without effect or error.
				main._WaitHandler = null;
				PushAndHandle(server, HorseFailTips, new byte[0], 9005u);
				main.SetVisible(true, true);
				// Creates the wait handler under the main screen so the next notice can end it.
				DlgHandlerBase.EnsureCreate<BattleFieldWaitHandler>(ref main._WaitHandler, main.uiBehaviour.transform, true, main);
				try
				{
					BattleFieldWaitHandler wait = main._WaitHandler;
					server.Push(HorseFailTips, new byte[0]);
					Assert.True(GameStart.FramesUntil(() => wait.WaitEnded));
				}
				finally
				{
					DlgHandlerBase.EnsureUnload<BattleFieldWaitHandler>(ref main._WaitHandler);
					main.SetVisible(false, true);
				}
			}
		}
	}
}
