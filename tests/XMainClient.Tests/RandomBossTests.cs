/*
 * Drives the random boss screens, team panel, invite lists, rank panels and result screens of a
 * running client against the test game server, checking the requests they send and the text they
 * show. Start logs in a player with id Me and leaves them in the hall. Answer and Frame wait for a
 * request sent after a recorded frame count, and either reply to it or return it, so tests take
 * server.Received.Count before each action. The views are singletons shared by every test, and
 * Dispose resets them and the scene between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class RandomBossTests : IDisposable
	{
		/// <summary>
		/// Frame types matched against server.Received; each test decodes the body with the message
		/// type named beside it.
		/// </summary>
		private const uint RandomBossRequest = 28256u;
		private const uint RandomGuildBossReq = 250u;
		private const uint TeamInviteListReq = 45295u;
		private const uint QueryRankList = 39913u;
		private const uint EnterScene = 41530u;
		private const uint QueryWorldBossState = 52190u;
		/// <summary>
		/// Role id given to the player; team rows, invites and rank entries compare against it to
		/// tell the player's own entries apart.
		/// </summary>
		private const ulong Me = 1UL;

		private static XRandomBossDocument Doc
		{
			get { return XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID); }
		}

		/// <summary>
		/// These dialog properties return static singletons, which outlive any one test instance.
		/// </summary>
		private static RandomBossView View
		{
			get { return DlgBase<RandomBossView, RandomBossBehaviour>.singleton; }
		}

		private static RandomBossTeamInvitedListView InvitedView
		{
			get { return DlgBase<RandomBossTeamInvitedListView, RandomBossTeamInvitedListBehaviour>.singleton; }
		}

		private static RandomBossTeamInviteView InviteView
		{
			get { return DlgBase<RandomBossTeamInviteView, RandomBossTeamInviteBehaviour>.singleton; }
		}

		// The screens go and the player is back in the hall after each test.
		public void Dispose()
		{
			// xUnit makes a new instance for each test and calls Dispose after it, but the dialogs
			// are static, so a view left visible here would carry into the next test.
			RandomBossTests.View.UnLoad();
			RandomBossTests.InvitedView.UnLoad();
			RandomBossTests.InviteView.UnLoad();
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.UnLoad();
			DlgBase<BattleMain, BattleMainBehaviour>.singleton.UnLoad();
			// Scene 0 is set as a hall, so a test that entered a boss or rift scene does not leave
			// that scene current.
			XSingleton<XScene>.singleton.SetScene(0u, SceneType.SCENE_HALL);
		}

		// The client of a level 40 player in the hall.
		private static GameServer.GameServer Start()
		{
			GameServer.GameServer server = GameStart.StartOnline();
			RoleAllInfo role = GameStart.Role(40u, 1u);
			// The team, invite and rank assertions compare against this id.
			role.Brief.roleid = Me;
			GameStart.Login(server, role);
			GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
			// Clears any tip raised by login, so later TipText checks see only tips from the
			// test's own actions.
			GameStart.HideTip();
			return server;
		}

		private static RandomBossRequestArg Arg(GameServer.ReceivedFrame frame)
		{
			// Decodes a frame body as a random boss request; Answer calls it for each candidate to
			// read the request kind and the guild flag.
			return GameStart.Message<RandomBossRequestArg>(frame.Data);
		}

		// Waits for a random boss request that fits, among those after the first `after` frames,
		// answers it with the reply filled in and returns what it carried.
		private static RandomBossRequestArg Answer(GameServer.GameServer server, int after, RandomBossReqType request, Action<RandomBossRequestRes> fill = null, ErrorCode error = ErrorCode.ERR_SUCCESS, bool guild = false)
		{
			GameServer.ReceivedFrame frame = null;
			// The predicate both searches and stores the match in frame, so the frame is at hand
			// once FramesUntil returns true. Skipping `after` frames keeps an earlier request of
			// the same kind from matching again. The type check comes first, so frames of other
			// types are never decoded as a random boss request.
			Assert.True(GameStart.FramesUntil(() => (frame = server.Received.Skip(after).FirstOrDefault(f => f.Type == RandomBossRequest && RandomBossTests.Arg(f).request == request && RandomBossTests.Arg(f).isguildboss == guild)) != null));
			// The reply starts with only the error code; fill adds the boss, team or invite data
			// that the test wants the client to receive.
			RandomBossRequestRes res = new RandomBossRequestRes { errorcode = error };
			if (fill != null)
			{
				fill(res);
			}
			// ReplyTo ties the reply to this request frame, and the returned arg lets callers
			// check what was sent, such as a kick or apply id.
			server.ReplyTo(frame, GameStart.Bytes(res));
			return RandomBossTests.Arg(frame);
		}

		// The frame of the given type among those after the first `after` frames.
		private static GameServer.ReceivedFrame Frame(GameServer.GameServer server, int after, uint type)
		{
			GameServer.ReceivedFrame frame = null;
			// Uses the same search-and-store predicate as Answer, but by frame type alone and
			// without replying, for requests the caller decodes or answers itself.
			Assert.True(GameStart.FramesUntil(() => (frame = server.Received.Skip(after).FirstOrDefault(f => f.Type == type)) != null));
			return frame;
		}

		private static RandomBossInfo Boss(uint sceneid, uint bossid, bool canenter, uint entercnt = 0u, uint nextrefreshtime = 0u)
		{
			// Health is always 750 of 1000, which the views show as 75%, and guild_entercnt is
			// always 5; only the fields the tests vary are parameters.
			return new RandomBossInfo { sceneid = sceneid, bossid = bossid, maxhp = 1000f, currenthp = 750f, canenter = canenter, entercnt = entercnt, guild_entercnt = 5u, nextrefreshtime = nextrefreshtime };
		}

		private static RandombossTeamInfo Team(ulong teamid, ulong leaderid, params ulong[] members)
		{
			RandombossTeamInfo team = new RandombossTeamInfo { teamid = teamid, leaderid = leaderid };
			foreach (ulong id in members)
			{
				// Names are "Role" plus the id, so member 2 shows as Role2 and a team led by 5
				// shows as Role5's team.
				team.members.Add(new RandomBossTeamMemberInfo { roleid = id, name = "Role" + id, pro = 1u, level = 40u });
			}
			return team;
		}

		// The shown copies of a pooled template, in the order they were made.
		private static List<Transform> Copies(Transform parent, string copy)
		{
			List<Transform> copies = new List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				// Matching the clone name leaves out the template itself, and the activeSelf check
				// leaves out clones that are hidden but not destroyed.
				if (child.gameObject.name == copy && child.gameObject.activeSelf)
				{
					copies.Add(child);
				}
			}
			return copies;
		}

		private static List<string> Icons(Transform grid)
		{
			// Gives the drop list in grid order as the sprite ID of each copy's Icon child; the
			// component is looked up by the name XUISprite and read through IXUISprite.
			return RandomBossTests.Copies(grid, "ItemTpl(Clone)").Select(c => (c.Find("Icon").GetComponent("XUISprite") as IXUISprite).ID.ToString()).ToList();
		}

		private static string Clock(uint time, int addMinutes = 0)
		{
			// Converts Unix seconds to the machine's local time, so the expected clock text
			// follows the zone the tests run in; Clock(t, 30) is the same instant half an hour
			// later.
			return DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime.AddMinutes(addMinutes).ToString("HH:mm");
		}

		[Fact]
		public void OpeningTheViewRequestsTheBossesAndShowsTheirPanels()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				// A fixed Unix time for the closed boss's next refresh; the view prints it as a
				// half-hour window.
				const uint refresh = 1700000000u;
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomRareBoss);
				// No random boss request came before, so the search starts at frame 0; the reply
				// holds one closed boss and one open boss.
				RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_FetchInfo, r =>
				{
					r.bossinfos.Add(RandomBossTests.Boss(2302u, 9101u, false, 0u, refresh));
					r.bossinfos.Add(RandomBossTests.Boss(2301u, 9102u, true, 3u));
				});
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.RareBossInfoList.Count == 2));
				Transform rare = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomRareBossFrame");
				// The open boss arrived second yet fills the first panel: health of 750 out of
				// 1000 gives 75%, its entercnt of 3 gives 3/20, and because it is open its button
				// reads Challenge.
				Assert.Equal("Bone Colossus", GameStart.Text(rare, "BossInfo/BossInfo/Name"));
				Assert.Equal("75%", GameStart.Text(rare, "BossInfo/BossInfo/BloodStrip/Value"));
				Assert.Equal("3/20", GameStart.Text(rare, "BossInfo/Info/T1"));
				Assert.Equal("Challenge", GameStart.Text(rare, "BossInfo/Btn/T"));
				Assert.Equal("Shadow Stalker", GameStart.Text(rare, "BossInfo1/BossInfo/Name"));
				// The closed boss fills the second panel with the window from its nextrefreshtime
				// instead of a count.
				Assert.Equal(RandomBossTests.Clock(refresh) + " ~ " + RandomBossTests.Clock(refresh, 30), GameStart.Text(rare, "BossInfo1/BossInfo/sk"));
				Assert.Equal(new[] { "101", "301", "401" }, RandomBossTests.Icons(rare.Find("DropFrame/Grid")));

				// Taking the count before each action limits the next search to frames sent after
				// it.
				int n = server.Received.Count;
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomGuildBoss);
				// The guild tab sends the same fetch with isguildboss set; its one boss has an
				// entercnt of 1 and the fixed guild_entercnt of 5.
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_FetchInfo, r => r.bossinfos.Add(RandomBossTests.Boss(2401u, 9201u, true, 1u)), ErrorCode.ERR_SUCCESS, true);
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.GuildBossInfoList.Count == 1));
				Transform guild = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomGuildBossFrame");
				// Switching tabs hides the rare panel, and with only one guild boss the second
				// guild panel stays hidden.
				Assert.False(GameStart.Shown(rare, "BossInfo"));
				Assert.Equal("Guild Warden", GameStart.Text(guild, "GuildBossInfo/BossInfo/Name"));
				Assert.Equal("1/3", GameStart.Text(guild, "GuildBossInfo/Info/Value"));
				Assert.Equal("5/20", GameStart.Text(guild, "GuildBossInfo/Info/Value1"));
				Assert.False(GameStart.Shown(guild, "GuildBossInfo1"));
				Assert.Equal(new[] { "601", "602", "603" }, RandomBossTests.Icons(guild.Find("DropFrame/Grid")));

				n = server.Received.Count;
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomWorldBoss2);
				// This tab sends a world boss state query for scene 2202 instead of the random
				// boss fetch, and the labels checked next are not fed by any reply.
				Assert.Equal(2202u, GameStart.Message<QueryWorldBossStateReq>(RandomBossTests.Frame(server, n, QueryWorldBossState).Data).sceneid);
				Transform world = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomWorldBossFrame");
				Assert.Equal("Iron Guard Mk II", GameStart.Text(world, "LeftTime/12"));
				Assert.Equal("Opens 19:30 ~ 20:00", GameStart.Text(world, "LeftTime/sk"));
				Assert.Equal(new[] { "201", "1", "701" }, RandomBossTests.Icons(world.Find("DropFrame/Grid")));
			}
		}

		[Fact]
		public void TeamRequestsGoOutAndTheTeamRepliesChangeTheTeamPanel()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				// Team requests carry the current scene, so the player enters 2301 first; the
				// battle screen is shown because the panel is created under it.
				GameStart.EnterScene(server, 2301u, SceneType.SCENE_WORLDBOSS);
				RandomBossTeamHandler team = null;
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.SetVisible(true, true);
				DlgHandlerBase.EnsureCreate(ref team, XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/Battle/RandomBossTeamFrame"), DlgBase<BattleMain, BattleMainBehaviour>.singleton, true);
				// Creating the handler makes it fetch the player's own team for the current scene;
				// the reply makes Me the leader of team 77, with member 2.
				Assert.Equal(2301u, RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_TeamFetchSelfTeam, r => r.self = RandomBossTests.Team(77UL, Me, Me, 2UL)).sceneid);
				Transform panel = team.transform.Find("TeamPanel");
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Copies(panel, "TeammateTpl(Clone)").Count == 2));
				List<Transform> rows = RandomBossTests.Copies(panel, "TeammateTpl(Clone)");
				Assert.Equal("Role2", GameStart.Text(rows[1], "PlayerName"));
				// Row 0 is the player and row 1 is member 2: a leader gets a leave button on their
				// own row and a kick button on the others.
				Assert.True(GameStart.Shown(rows[1], "BtnKick") && GameStart.Shown(rows[0], "BtnLeave") && !GameStart.Shown(rows[0], "BtnKick"));

				// A leader of two may invite: the invite screen asks for the roles to invite.
				int n = server.Received.Count;
				GameStart.Click(panel, "Add");
				// The invite list request carries the scene id as expid.
				Assert.Equal(2301, GameStart.Message<TeamInviteListArg>(RandomBossTests.Frame(server, n, TeamInviteListReq).Data).expid);
				// The invite goes through the document directly; the request must carry role 3,
				// and a successful reply raises the Invitation sent tip.
				RandomBossTests.Doc.ReqTeamOp(RandomBossReqType.RandomBoss_TeamInvite, 3UL);
				Assert.Equal(3UL, RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamInvite).invited_roleid);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Invitation sent"));
				RandomBossTests.InviteView.SetVisible(false, true);

				n = server.Received.Count;
				// All three row actions search from the same count n, which works because Answer
				// also matches the request kind, so the kick frame cannot be taken for the leader
				// change or the leave.
				GameStart.Click(rows[1], "BtnKick");
				Assert.Equal(2UL, RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamKickTeam).kick_roleid);
				GameStart.Click(rows[1], "BtnCaptain");
				Assert.Equal(2UL, RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamChangeLeader).newleaderid);
				GameStart.Click(rows[0], "BtnLeave");
				// Leaving names the team to leave in apply_teamid, here 77.
				Assert.Equal(77UL, RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamLeaveTeamReq).apply_teamid);

				// The panel polls the team as the battle screen updates it.
				n = server.Received.Count;
				// The count is taken again so the first own-team fetch is not matched; this reply
				// makes member 2 the leader, so the player loses leader rights.
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamFetchSelfTeam, r => r.self = RandomBossTests.Team(77UL, 2UL, Me, 2UL));
				Assert.True(GameStart.FramesUntil(() => !RandomBossTests.Doc.IsLeader));
				rows = RandomBossTests.Copies(panel, "TeammateTpl(Clone)");
				// Member 2's row now shows the leader mark with no kick button, and the invite
				// button is gone for a member who is not leader.
				Assert.True(GameStart.Shown(rows[1], "TeamLeader") && !GameStart.Shown(rows[1], "BtnKick"));
				Assert.False(GameStart.Shown(panel, "Add"));

				// A member joins another team from the list of the teams in the scene.
				n = server.Received.Count;
				// The second add button asks for the list of teams in the scene; team 88, led by
				// 5, fills row 0 of the invite screen.
				GameStart.Click(panel, "Add (1)");
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamFetchTeamList, r => r.teams.Add(RandomBossTests.Team(88UL, 5UL, 5UL, 6UL)));
				Transform teamRow = GameStart.Row(RandomBossTests.InviteView.uiBehaviour.m_BossWrapContent.gameObject.transform, 0);
				Assert.Equal("Role5's team", GameStart.Text(teamRow, "Info/TeamName"));
				GameStart.Click(teamRow, "BtnInvite");
				// Applying sends the chosen team id and then closes the invite screen.
				Assert.Equal(88UL, RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamApply).apply_teamid);
				Assert.True(GameStart.FramesUntil(() => !RandomBossTests.InviteView.IsVisible()));
			}
		}

		[Fact]
		public void InvitesReachTheInvitedListAndItsButtonsSendTheirRequests()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				// The invite's sending time, shown in the row as a local clock time.
				const uint sent = 1700000000u;
				// An invite notice with empty data is enough to raise the invited count to 1.
				server.Push(new PtcM2C_RandomBossTeamInvite().GetProtoType(), GameStart.Bytes(new RandomBossInviteData()));
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.InvitedCount == 1));

				RandomBossTests.InvitedView.SetVisible(true, true);
				RandomBossTeamInvitedListBehaviour list = RandomBossTests.InvitedView.uiBehaviour;
				// Showing the invited list makes it fetch the invite details; the reply describes
				// one invite from Rival, a leader in scene 2301 with 2 members.
				RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_TeamInviteListInfo, r => r.invitelist.Add(new RandombossInviteInfo { sceneid = 2301u, inviteid = 9UL, invitename = "Rival", time = sent, cnt = 2u, isleader = true }));
				Transform row = GameStart.Row(list.m_WrapContent.gameObject.transform, 0);
				// The row shows the scene's dungeon name, the inviter, the member count of 2 out
				// of 4 and the sending time.
				Assert.Equal(new[] { "Forest of Shadows", "Rival", "2/4", RandomBossTests.Clock(sent) }, new[] { "DungeonName", "Name", "MemberCount", "Time" }.Select(w => GameStart.Text(row, w)));
				// With an invite listed, the deny button shows and the empty-list notice is
				// hidden.
				Assert.True(list.m_BtnDeny.IsVisible() && !list.m_NoInvitation.activeSelf);

				int n = server.Received.Count;
				GameStart.Click(row, "BtnJoin");
				// Joining both agrees to the invite, carrying the scene, inviter 9 and the player
				// Me, and asks to enter scene 2301.
				RandomBossRequestArg agree = RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamArgeeInvite);
				Assert.Equal(new ulong[] { 2301UL, 9UL, Me }, new ulong[] { agree.sceneid, agree.invite_roleid, agree.invited_roleid });
				Assert.Equal(2301u, GameStart.Message<EnterSceneReq>(RandomBossTests.Frame(server, n, EnterScene).Data).sceneID);

				// Deny hides the list at once, before its request is answered, then tells the
				// server the player cannot be invited, and the count falls to 0.
				list.m_BtnDeny.gameObject.SendMessage("OnClick");
				Assert.False(RandomBossTests.InvitedView.IsVisible());
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamCannotbeInvited);
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.InvitedCount == 0));

				// A second invite restores the count so the ignore button has something to clear;
				// ignoring sends one request for all invites.
				server.Push(new PtcM2C_RandomBossTeamInvite().GetProtoType(), GameStart.Bytes(new RandomBossInviteData()));
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.InvitedCount == 1));
				n = server.Received.Count;
				RandomBossTests.InvitedView.SetVisible(true, true);
				list.m_BtnIgnore.gameObject.SendMessage("OnClick");
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_TeamIgnoreAll);
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.InvitedCount == 0));
			}
		}

		[Fact]
		public void RankDataAndGuildBossTimeLeftFillTheirPanelsAndEnteringSendsTheScene()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomRareBoss);
				RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_FetchInfo, r => r.bossinfos.Add(RandomBossTests.Boss(2302u, 9101u, true)));
				Transform rare = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomRareBossFrame");
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.RareBossInfoList.Count == 1));
				int n = server.Received.Count;
				// With one open rare boss, clicking its button asks to enter its scene, 2302.
				GameStart.Click(rare, "BossInfo/Btn/Bg");
				Assert.Equal(2302u, GameStart.Message<EnterSceneReq>(RandomBossTests.Frame(server, n, EnterScene).Data).sceneID);

				// A guild notice with an empty MyGuild is enough for bInGuild; the rank detail
				// then asks for the guild rank.
				server.Push(new PtcM2C_LoginGuildInfo().GetProtoType(), GameStart.Bytes(new MyGuild()));
				Assert.True(GameStart.FramesUntil(() => XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).bInGuild));
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomWorldBoss1);
				Transform rank = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomWorldBossFrame/RankPanel");
				n = server.Received.Count;
				GameStart.Click(rank.parent, "RankDetail");
				GameServer.ReceivedFrame query = RandomBossTests.Frame(server, n, QueryRankList);
				Assert.Equal((uint)RankeType.WorldBossGuildRank, GameStart.Message<ClientQueryRankListArg>(query.Data).RankType);
				// Ranks arrive counted from 0: Alpha at 0 takes the top row, with damage written
				// with a thousands separator, and the player's own Rank 4 shows as 5.
				ClientQueryRankListRes ranks = new ClientQueryRankListRes { RankType = (uint)RankeType.WorldBossGuildRank, RankList = new RankList(), RoleRankData = new RankData { RoleName = "Mine", Rank = 4u, damage = 900f } };
				ranks.RankList.RankData.Add(new RankData { RoleName = "Alpha", Rank = 0u, damage = 5000f });
				server.ReplyTo(query, GameStart.Bytes(ranks));
				Transform first = GameStart.Row(rank.Find("ScrollView/WrapContent"), 0);
				Assert.Equal("Alpha 5,000", GameStart.Text(first, "Name") + " " + GameStart.Text(first, "shanghai"));
				Assert.Equal("Mine 5", GameStart.Text(rank, "Rank/Name") + " " + GameStart.Text(rank, "Rank/Rank3"));
				// The damage tab asks for the damage rank of the boss shown, and its reply fills the rows.
				n = server.Received.Count;
				GameStart.Click(rank, "TabTpl/ToggleFriend");
				query = RandomBossTests.Frame(server, n, QueryRankList);
				// The damage query carries WorldBossDamageRank1 and TimeStamp 1, checked together
				// in one array.
				Assert.Equal(new uint[] { (uint)RankeType.WorldBossDamageRank1, 1u }, new[] { GameStart.Message<ClientQueryRankListArg>(query.Data).RankType, GameStart.Message<ClientQueryRankListArg>(query.Data).TimeStamp });
				ranks = new ClientQueryRankListRes { RankType = (uint)RankeType.WorldBossDamageRank1, RankList = new RankList(), RoleRankData = new RankData { RoleId = Me, RoleName = "Mine", Rank = 1u, damage = 3000f } };
				ranks.RankList.RankData.Add(new RankData { RoleName = "Beta", Rank = 0u, damage = 7000f });
				ranks.RankList.RankData.Add(new RankData { RoleId = Me, RoleName = "Mine", Rank = 1u, damage = 3000f });
				server.ReplyTo(query, GameStart.Bytes(ranks));
				Transform second = GameStart.Row(rank.Find("ScrollView/WrapContent"), 1);
				Assert.Equal("Beta 7,000 Mine 3,000", GameStart.Text(first, "Name") + " " + GameStart.Text(first, "shanghai") + " " + GameStart.Text(second, "Name") + " " + GameStart.Text(second, "shanghai"));
				// The player's own entry, Rank 1 counted from 0, gets the sprite N2 and shows
				// their damage.
				Assert.Equal(new[] { "Mine 3,000", "N2" }, new[] { GameStart.Text(rank, "Rank/Name") + " " + GameStart.Text(rank, "Rank/shanghai"), GameStart.Sprite(rank, "Rank/Rank") });

				// The battle screen is shown before entering the guild boss scene, because the
				// left time is read from it.
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.SetVisible(true, true);
				n = server.Received.Count;
				GameStart.EnterScene(server, 2401u, SceneType.SCENE_WORLDBOSS);
				GameServer.ReceivedFrame leftTime = RandomBossTests.Frame(server, n, RandomGuildBossReq);
				// Entering 2401 as a world boss scene sends a guild boss request of kind 2 for
				// that scene.
				Assert.Equal(new uint[] { 2u, 2401u }, new uint[] { GameStart.Message<RandomGuildBossArg>(leftTime.Data).request, GameStart.Message<RandomGuildBossArg>(leftTime.Data).sceneID });
				server.ReplyTo(leftTime, GameStart.Bytes(new RandomGuildBossRes { lefttime = 300u }));
				Transform battle = DlgBase<BattleMain, BattleMainBehaviour>.singleton.uiBehaviour.transform;
				// A lefttime of 300 is drawn as 05:00, minutes and seconds.
				Assert.True(GameStart.FramesUntil(() => GameStart.Text(battle, "LeftTime") == "05:00"));
			}
		}

		[Fact]
		public void RareBossesComeOpenFirstAndOnlyHallRepliesWithoutErrorAreKept()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				// The fetch goes through the document alone, with no view open.
				RandomBossTests.Doc.ReqRandomBoss();
				RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_FetchInfo, r =>
				{
					// Four bosses in mixed order: two closed, with refresh times 200 and 100, and
					// two open.
					r.bossinfos.Add(RandomBossTests.Boss(5u, 9101u, false, 0u, 200u));
					r.bossinfos.Add(RandomBossTests.Boss(9u, 9101u, true));
					r.bossinfos.Add(RandomBossTests.Boss(7u, 9101u, false, 0u, 100u));
					r.bossinfos.Add(RandomBossTests.Boss(3u, 9101u, true));
				});
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.RareBossInfoList.Count == 4));
				// Expected order: the open 3 and 9 first, then the closed 7 with refresh 100, and
				// 5 with refresh 200.
				Assert.Equal(new uint[] { 3u, 9u, 7u, 5u }, RandomBossTests.Doc.RareBossInfoList.Select(b => b.sceneid));

				// In a rift scene the fetch is still sent and answered, but the single boss is not
				// stored, so the list keeps its four entries.
				GameStart.EnterScene(server, 2501u, SceneType.SCENE_RIFT);
				int n = server.Received.Count;
				RandomBossTests.Doc.ReqRandomBoss();
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_FetchInfo, r => r.bossinfos.Add(RandomBossTests.Boss(4u, 9101u, true)));
				n = server.Received.Count;
				RandomBossTests.Doc.ReqRandomBoss();
				// An error reply raises the Operation failed tip and also leaves the list
				// unchanged.
				RandomBossTests.Answer(server, n, RandomBossReqType.RandomBoss_FetchInfo, r => r.bossinfos.Add(RandomBossTests.Boss(4u, 9101u, true)), ErrorCode.ERR_FAILED);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				Assert.Equal(4, RandomBossTests.Doc.RareBossInfoList.Count);
			}
		}

		[Fact]
		public void TeamNoticesTipWhenAnotherRoleOfTheSceneJoinsLeavesOrIsKicked()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			// This test logs in its own level 0 role instead of using Start, and enters boss scene
			// 2301 directly.
			RoleAllInfo role = GameStart.Role(0u, 1u);
			role.Brief.roleid = Me;
			GameStart.Login(server, role);
			GameStart.EnterScene(server, 2301u, SceneType.SCENE_WORLDBOSS);
			// Each call clears the tip, runs the team change notice straight through Process
			// without the server, and returns the tip it raised, or null.
			Func<uint, ulong, uint, string> tip = (scene, role, op) =>
			{
				GameStart.HideTip();
				new PtcM2C_RandomBossTeamChangeNtf { Data = new RandomBossTeamChangeData { sceneid = scene, roleid = role, opertype = op, name = "Ann" } }.Process();
				return GameStart.TipText;
			};
			// Op types 1, 2 and 3 give the joined, left and removed tips for the named role.
			Assert.Equal("Ann joined the team", tip(2301u, 5UL, 1u));
			Assert.Equal("Ann left the team", tip(2301u, 5UL, 2u));
			Assert.Equal("Ann was removed from the team", tip(2301u, 5UL, 3u));
			// There is no tip for op type 4, for a notice about another scene, or for one about
			// the player's own id Me.
			Assert.Null(tip(2301u, 5UL, 4u));
			Assert.Null(tip(2302u, 5UL, 1u));
			Assert.Null(tip(2301u, Me, 1u));
		}

		[Fact]
		public void InvitesAndTheGuildBossNoticeDriveTheHallButtons()
		{
			// Runs without a server: the document and notices are called directly, and only the
			// hall buttons are checked.
			GameStart.Start();
			XMainInterface main = DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton;
			main.SetVisible(true, true);
			Transform buttons = main.uiBehaviour.m_H5Buttons;
			// An incoming invite shows the invited button before any list is fetched.
			RandomBossTests.Doc.OnInviteComing();
			Assert.True(GameStart.Shown(buttons, "XSys_RandomBossInvited"));
			// The count follows the length of the fetched list.
			RandomBossTests.Doc.OnInvitedListReq(new List<RandombossInviteInfo> { new RandombossInviteInfo(), new RandombossInviteInfo() });
			Assert.Equal(2, RandomBossTests.Doc.InvitedCount);
			// A negative count reads back as 0, and reaching 0 hides the invited button.
			RandomBossTests.Doc.InvitedCount = -1;
			Assert.Equal(0, RandomBossTests.Doc.InvitedCount);
			Assert.False(GameStart.Shown(buttons, "XSys_RandomBossInvited"));

			// The guild boss button shows while the notice says the boss is alive and hides once
			// it reports the boss dead.
			new PtcM2C_RandomGuildBossNtf { Data = new RandomGuildBossData { isdead = false } }.Process();
			Assert.True(GameStart.Shown(buttons, "XSys_RandBoss_GuildBoss"));
			new PtcM2C_RandomGuildBossNtf { Data = new RandomGuildBossData { isdead = true } }.Process();
			Assert.False(GameStart.Shown(buttons, "XSys_RandBoss_GuildBoss"));
		}

		[Fact]
		public void EnteringABossSceneWaitsASecondAfterTheLastRequest()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				// Two requests back to back: the first goes out, and the second, coming within a
				// second of it, is expected never to be sent.
				RandomBossTests.Doc.ReqEnterBossScene(2301u);
				RandomBossTests.Doc.ReqEnterBossScene(2302u);
				RandomBossTests.Frame(server, 0, EnterScene);
				// After a full second the third request goes out, so exactly 2301 and 2303 reach
				// the server, in that order.
				System.Threading.Thread.Sleep(1000);
				RandomBossTests.Doc.ReqEnterBossScene(2303u);
				Assert.True(GameStart.FramesUntil(() => server.Received.Count(f => f.Type == EnterScene) == 2));
				Assert.Equal(new uint[] { 2301u, 2303u }, server.Received.Where(f => f.Type == EnterScene).Select(f => GameStart.Message<EnterSceneReq>(f.Data).sceneID));
			}
		}

		[Fact]
		public void GuildBossesNeedAGuildAndGuildRequestsAnswerWithTips()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomRareBoss);
				Transform main = RandomBossTests.View.uiBehaviour.transform.Find("Main");
				// Without a guild, the guild tab raises a tip and the guild frame stays hidden.
				GameStart.Click(main, "TabList/Panel/Table/Levelthree");
				Assert.Equal("Join a guild to fight guild bosses", GameStart.TipText);
				Assert.False(GameStart.Shown(main, "RandomGuildBossFrame"));
				server.Push(new PtcM2C_LoginGuildInfo().GetProtoType(), GameStart.Bytes(new MyGuild()));
				Assert.True(GameStart.FramesUntil(() => XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).bInGuild));
				// After the guild notice, the same click switches to the guild frame and hides the
				// rare one.
				GameStart.Click(main, "TabList/Panel/Table/Levelthree");
				Assert.True(GameStart.Shown(main, "RandomGuildBossFrame") && !GameStart.Shown(main, "RandomRareBossFrame"));

				int n = server.Received.Count;
				// Calling the guild to join sends a guild boss request, and an empty success reply
				// raises the called tip.
				RandomBossTests.Doc.ApplyGuildJoin();
				server.ReplyTo(RandomBossTests.Frame(server, n, RandomGuildBossReq), GameStart.Bytes(new RandomGuildBossRes()));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Your guild has been called"));
				n = server.Received.Count;
				// An error reply to the left time request raises the generic failure tip.
				RandomBossTests.Doc.ReqGuildBossLeftTime();
				server.ReplyTo(RandomBossTests.Frame(server, n, RandomGuildBossReq), GameStart.Bytes(new RandomGuildBossRes { errorcode = ErrorCode.ERR_FAILED }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
			}
		}

		[Fact]
		public void RareArrowsPageThroughTheBossesAndTipAtEitherEnd()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				RandomBossTests.View.ShowRandomBoss(RandomBossType.RandomRareBoss);
				RandomBossTests.Answer(server, 0, RandomBossReqType.RandomBoss_FetchInfo, r =>
				{
					// Three open bosses with scene ids 1 to 3; only the middle one has bossid
					// 9102.
					r.bossinfos.Add(RandomBossTests.Boss(1u, 9101u, true));
					r.bossinfos.Add(RandomBossTests.Boss(2u, 9102u, true));
					r.bossinfos.Add(RandomBossTests.Boss(3u, 9101u, true));
				});
				Assert.True(GameStart.FramesUntil(() => RandomBossTests.Doc.RareBossInfoList.Count == 3));
				Transform rare = RandomBossTests.View.uiBehaviour.transform.Find("Main/RandomRareBossFrame");
				// The back arrow on the first page raises a tip instead of moving.
				GameStart.Click(rare, "Arrow");
				Assert.Equal("This is the first page", GameStart.TipText);
				GameStart.Click(rare, "Arrow1");
				// After one step forward the panels hold the second and third bosses, Bone
				// Colossus for 9102 and Shadow Stalker for 9101, so a second step finds the last
				// page.
				Assert.Equal("Bone Colossus", GameStart.Text(rare, "BossInfo/BossInfo/Name"));
				Assert.Equal("Shadow Stalker", GameStart.Text(rare, "BossInfo1/BossInfo/Name"));
				GameStart.Click(rare, "Arrow1");
				Assert.Equal("This is the last page", GameStart.TipText);
			}
		}

		[Fact]
		public void BossResultScreensShowTheResultAndTheirCloseButtonAsksToLeave()
		{
			using (GameServer.GameServer server = RandomBossTests.Start())
			{
				XLevelRewardDocument doc = XDocuments.GetSpecificDocument<XLevelRewardDocument>(XLevelRewardDocument.uuID);
				// The checks read the screens right after the handlers are created, so the results
				// are set on the document first.
				doc.GuildRandBossResult = new RandomBossSceneResult { killguild_name = "Lions", guild_rank = 2u, guild_role_rank = 7u };
				doc.GuildRandBossResult.guild_reward.Add(new ItemBrief { itemID = 901u, itemCount = 3u });
				doc.RareRandBossResult = new RandomBossSceneResult { killer_name = "Ann" };
				doc.RareRandBossResult.participant_reward.Add(new ItemBrief { itemID = 901u, itemCount = 1u });
				doc.RareRandBossResult.killer_reward.Add(new ItemBrief { itemID = 902u, itemCount = 2u, isbind = true });
				GameObject parent = new GameObject("LevelReward");
				LevelRewardGuildBossHandler guild = null;
				// Both handlers are built on a bare parent object, with no owning dialog.
				DlgHandlerBase.EnsureCreate(ref guild, parent, null, true);
				Transform g = guild.transform;
				// Guild result: the killer guild's name, sprite N2 for a guild_rank of 2, No 7 for
				// a guild_role_rank of 7, and one drop copy for the one guild reward.
				Assert.Equal(new object[] { "Lions", "N2", "No 7", 1 }, new object[] { GameStart.Text(g, "Bg/Detail/Bg/Frist/KillerInfo"), g.Find("Bg/Detail/RankInfo/GuildInfo/RankImg").GetComponent<IXUISprite>().spriteName, GameStart.Text(g, "Bg/Detail/RankInfo/playerInfo/RankT"), RandomBossTests.Copies(g.Find("Bg/Detail/Drop/Grid"), "Item(Clone)").Count });
				LevelRewardRareBossHandler rare = null;
				DlgHandlerBase.EnsureCreate(ref rare, parent, null, true);
				// Rare result: the killer's name and two drop copies, one for the participant
				// reward and one for the killer reward.
				Assert.Equal(new object[] { "Ann", 2 }, new object[] { GameStart.Text(rare.transform, "Bg/Detail/BgRank/Name"), RandomBossTests.Copies(rare.transform.Find("Bg/Drop/Grid"), "Item(Clone)").Count });
				GameStart.Click(rare.transform, "Bg/Button/Back");
				// The back button sends frame type 70801, which the server must receive within the
				// wait.
				Assert.NotNull(server.WaitFor(70801u, 5000));
			}
		}
	}
}
