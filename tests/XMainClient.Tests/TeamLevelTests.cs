/*
 * Checks how team invite rows become XTeamInviteListDataNew entries. One test feeds an invite-list
 * reply through the running client and checks that the document fills its tab lists. The other
 * tests build single rows offline to check field copying, the mapping of server state to invite
 * state and online flag, and the mapping of the mirror type. FromRow encodes a row to bytes and
 * parses it back before SetData, so each row arrives as a parsed message the way a reply would.
 * Tests that use FromRow call GameStart.Start first; the reply test starts an online session and
 * queues the reply before sending the request.
 */
using TALNEVEX;
using Xunit;
using InviteState = XMainClient.XTeamInviteListDataNew.InviteState;
using MirrorType = XMainClient.XTeamInviteListDataNew.RoleMirrorHelpType;

namespace XMainClient.Tests
{
	public class TeamLevelTests
	{
		/// <summary>
		/// Sets the entry from a copy made by GameStart.Bytes and GameStart.Message, not from the
		/// object the test built, so SetData always reads a parsed message. Every row-based test
		/// here passes the same three flags.
		/// </summary>
		private static XTeamInviteListDataNew FromRow(TeamInvRoleInfoNew row)
		{
			XTeamInviteListDataNew data = new XTeamInviteListDataNew();
			data.SetData(GameStart.Message<TeamInvRoleInfoNew>(GameStart.Bytes(row)), true, true, false);
			return data;
		}

		[Fact]
		public void InviteListReplyFillsEachTabFromItsRows()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				TeamInvRoleInfoNew aria = new TeamInvRoleInfoNew
				{
					roleid = 77UL, serverid = 3u, rolename = "Aria", roleprofession = 2, rolelevel = 45u, roleppt = 12000,
					roleguildname = "Dawn", mirrorhelpcount = 4u, mirrortype = TeamRoleMirrorHelpType.TRMHT_REFUSE_STRANGER,
					state = TeamInvRoleState.TIRS_IN_OTHER_TEAM
				};
				TeamInviteListRes res = new TeamInviteListRes();
				res.recommend.Add(aria);
				res.recommend.Add(new TeamInvRoleInfoNew { roleid = 78UL, rolename = "Bo", state = TeamInvRoleState.TIRS_LOGOUT });
				res.friend.Add(aria);
				// The reply is queued under the request's rpc type before ReqInviteList sends it,
				// so the server can answer as soon as the request arrives.
				server.QueueReply(new RpcC2M_TeamInviteListReqNew().GetRpcType(), GameStart.Bytes(res));
				XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).ReqInviteList();
				XTeamInviteDocument doc = XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID);
				// Handling happens on client frames, so the test waits until the document has
				// stored the reply before reading its tab lists.
				Assert.True(GameStart.FramesUntil(() => doc.InviteListRes != null));
				// Expected sizes per tab. Index 0 holds both recommend rows (2), index 1 holds the
				// single friend row (1), and index 2 gets no rows from this reply (0).
				Assert.Equal(new[] { 2, 1, 0 }, new[] { doc.InviteLists[0].Count, doc.InviteLists[1].Count, doc.InviteLists[2].Count });
				XTeamInviteListDataNew data = doc.InviteLists[1][0];
				// The values are boxed into object arrays so one assertion can compare mixed
				// types. Profession 2 and ppt 12000 come back as uint, so they are compared as 2u
				// and 12000u.
				Assert.Equal(new object[] { 77UL, 3u, "Aria", 2u, 45u, 12000u, "Dawn", 4u }, new object[] { data.uid, data.severId, data.name, data.profession, data.level, data.ppt, data.guildname, data.mirrorHelpCount });
				Assert.Equal(MirrorType.TRMHT_REFUSE_STRANGER, data.mirrorType);
				Assert.Equal(InviteState.IS_OTHER_TEAM, data.state);
				Assert.True(data.isOnline);
				// The second recommend row was sent with TIRS_LOGOUT, the one state that reads as
				// offline.
				Assert.False(doc.InviteLists[0][1].isOnline);
			}
		}

		[Fact]
		public void PlatformFriendRowHasNoGuildAndIsIdle()
		{
			GameStart.Start();
			// The row first sets a guild and an in-battle state, so the test can show that the
			// platform-friend overload clears both.
			XTeamInviteListDataNew data = FromRow(new TeamInvRoleInfoNew { roleguildname = "Dawn", state = TeamInvRoleState.TIRS_IN_BATTLE });
			PlatFriendRankInfo2Client friend = new PlatFriendRankInfo2Client
			{
				platfriendBaseInfo = new PlatFriendBaseInfo { openid = "op1", nickname = "Bo", bigpic = "b", midpic = "m", smallpic = "s" },
				level = 30u, maxAbility = 900u, profession = 5, isOnline = false
			};
			// The one-argument overload takes a platform friend. Name and openid come from
			// platfriendBaseInfo, ppt from maxAbility, and the three picture fields are copied as
			// given.
			data.SetData(GameStart.Message<PlatFriendRankInfo2Client>(GameStart.Bytes(friend)));
			Assert.Equal(new object[] { "Bo", "op1", 30u, 900u, 5u, "b", "m", "s" }, new object[] { data.name, data.openid, data.level, data.ppt, data.profession, data.bigpic, data.midpic, data.smallpic });
			Assert.Null(data.guildname);
			Assert.Equal(InviteState.IS_IDLE, data.state);
			// The friend's own isOnline flag of false is what the entry keeps here.
			Assert.False(data.isOnline);
		}

		[Fact]
		public void ServerStateMapsToInviteStateAndOnlyLogoutIsOffline()
		{
			GameStart.Start();
			// The last entry, 99, is not a named state and exercises the fallback mapping.
			TeamInvRoleState[] states = { TeamInvRoleState.TIRS_NORMAL, TeamInvRoleState.TIRS_IN_MY_TEAM, TeamInvRoleState.TIRS_IN_OTHER_TEAM, TeamInvRoleState.TIRS_IN_BATTLE, TeamInvRoleState.TIRS_LOGOUT, (TeamInvRoleState)99 };
			// This array runs parallel to states: entry i is the InviteState expected for
			// states[i], so 99 is expected to fall back to IS_IDLE.
			InviteState[] expected = { InviteState.IS_IDLE, InviteState.IS_MY_TEAM, InviteState.IS_OTHER_TEAM, InviteState.IS_FIGHTING, InviteState.IS_OFFLINE, InviteState.IS_IDLE };
			for (int i = 0; i < states.Length; i++)
			{
				XTeamInviteListDataNew data = FromRow(new TeamInvRoleInfoNew { state = states[i] });
				Assert.Equal(expected[i], data.state);
				// Every state except TIRS_LOGOUT counts as online, including the unknown 99.
				Assert.Equal(states[i] != TeamInvRoleState.TIRS_LOGOUT, data.isOnline);
			}
		}

		[Fact]
		public void MirrorTypeMapsByNameAndUnknownIsNone()
		{
			Assert.Equal(MirrorType.TRMHT_NORMAL, XTeamInviteListDataNew.TransformType(TeamRoleMirrorHelpType.TRMHT_NORMAL));
			Assert.Equal(MirrorType.TRMHT_REFUSE_ALL, XTeamInviteListDataNew.TransformType(TeamRoleMirrorHelpType.TRMHT_REFUSE_ALL));
			Assert.Equal(MirrorType.TRMHT_REFUSE_STRANGER, XTeamInviteListDataNew.TransformType(TeamRoleMirrorHelpType.TRMHT_REFUSE_STRANGER));
			// A cast zero is expected to map to TRMHT_None, the result for a value not matched by
			// one of the named types.
			Assert.Equal(MirrorType.TRMHT_None, XTeamInviteListDataNew.TransformType((TeamRoleMirrorHelpType)0));
		}
	}
}
