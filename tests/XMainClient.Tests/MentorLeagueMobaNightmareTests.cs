/*
 * Checks the mentorship, PK invitation, league, moba and nightmare-yard documents. Each test
 * queues replies by rpc type, sends the rpcs, and waits frames until the documents hold the
 * replies. Where checked, the documents must also hold the very argument objects that were sent.
 * Failing replies of several kinds are sent together and must show one generic tip while keeping
 * nothing. An invalid request names its handler in the tip. League notices are processed directly
 * to move the team matching state and to clear the team on dissolve.
 */
using System.IO;
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class MentorLeagueMobaNightmareTests
	{
		/// <summary>
		/// These constants are the rpc type codes that queued replies and WaitFor match against.
		/// Each must equal the type of the rpc it stands beside in the tests.
		/// </summary>
		private const uint MentorRelationOp = 10644u;
		private const uint UpdateMentorApplyStudentInfo = 10645u;
		private const uint InvFightReqAll = 56726u;
		private const uint GetLeagueBattleInfo = 29101u;
		private const uint GetLeagueTeamInfo = 12488u;
		private const uint GetMobaBattleInfo = 64051u;
		private const uint GetMobaBattleWeekReward = 55678u;
		private const uint NigReqAll = 1413u;

		[Fact]
		public void MentorshipRepliesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(MentorRelationOp, GameStart.Bytes(new MentorRelationOpRes()));
				server.QueueReply(UpdateMentorApplyStudentInfo, GameStart.Bytes(new UpdateMentorApplyStudentInfoRes()));
				RpcC2M_MentorRelationOp op = new RpcC2M_MentorRelationOp();
				RpcC2M_UpdateMentorApplyStudentInfo setting = new RpcC2M_UpdateMentorApplyStudentInfo();
				GameStart.Send(op);
				GameStart.Send(setting);
				// The two replies may be handled in either order, so one wait covers both document
				// fields.
				Assert.True(GameStart.FramesUntil(() => XMentorshipDocument.Doc.LastRelationOpReply != null && XMentorshipDocument.Doc.MentorshipSetting != null));
				Assert.Same(op.oArg, XMentorshipDocument.Doc.LastRelationOp);
				// MentorshipSetting is compared with the setting rpc's own oArg: the document
				// keeps the argument it sent, and the wait shows it is set once the reply arrives.
				Assert.Same(setting.oArg, XMentorshipDocument.Doc.MentorshipSetting);
			}
		}

		[Fact]
		public void PKInfoReplyIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(InvFightReqAll, GameStart.Bytes(new InvFightRes()));
				RpcC2M_InvFightReqAll rpc = new RpcC2M_InvFightReqAll();
				GameStart.Send(rpc);
				XPKInvitationDocument doc = XDocuments.GetSpecificDocument<XPKInvitationDocument>(XPKInvitationDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.PKInfo != null));
				// LastRequest must be the very argument object of the sent rpc, not an equal copy.
				Assert.Same(rpc.oArg, doc.LastRequest);
			}
		}

		[Fact]
		public void LeagueRepliesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GetLeagueBattleInfo, GameStart.Bytes(new GetLeagueBattleInfoRes()));
				server.QueueReply(GetLeagueTeamInfo, GameStart.Bytes(new GetLeagueTeamInfoRes()));
				GameStart.Send(new RpcC2M_GetLeagueBattleInfo());
				RpcC2M_GetLeagueTeamInfo team = new RpcC2M_GetLeagueTeamInfo();
				GameStart.Send(team);
				XFreeTeamVersusLeagueDocument doc = XFreeTeamVersusLeagueDocument.Doc;
				Assert.True(GameStart.FramesUntil(() => doc.BattleInfo != null && doc.TeamInfo != null));
				// TeamQuery holds the team rpc's argument, while BattleInfo and TeamInfo hold the
				// two replies.
				Assert.Same(team.oArg, doc.TeamQuery);
			}
		}

		[Fact]
		public void MobaRepliesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GetMobaBattleInfo, GameStart.Bytes(new GetMobaBattleInfoRes()));
				server.QueueReply(GetMobaBattleWeekReward, GameStart.Bytes(new GetMobaBattleWeekRewardRes()));
				RpcC2M_GetMobaBattleInfo info = new RpcC2M_GetMobaBattleInfo();
				RpcC2M_GetMobaBattleWeekReward reward = new RpcC2M_GetMobaBattleWeekReward();
				GameStart.Send(info);
				GameStart.Send(reward);
				XMobaEntranceDocument doc = XDocuments.GetSpecificDocument<XMobaEntranceDocument>(XMobaEntranceDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.UIInfo != null && doc.NewReward != null));
				Assert.Same(info.oArg, doc.UIInfoRequest);
				Assert.Same(reward.oArg, doc.NewRewardRequest);
			}
		}

		[Fact]
		public void NightmareYardRequestIsSentAndItsReplyKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(NigReqAll, GameStart.Bytes(new NigRes()));
				// The document builds and sends this request itself. The received frame's data is
				// decoded as NigArg to show a well-formed argument was sent.
				XNightmareYardDocument.Doc.NigReqAllPageInfo();
				GameServer.ReceivedFrame frame = server.WaitFor(NigReqAll, 5000);
				Assert.NotNull(frame);
				Assert.NotNull(GameStart.Message<NigArg>(frame.Data));
				Assert.True(GameStart.FramesUntil(() => XNightmareYardDocument.Doc.AllPageInfo != null));
				Assert.NotNull(XNightmareYardDocument.Doc.AllPageRequest);
			}
		}

		[Fact]
		public void NightmareYardCountIsZeroWhenUnset()
		{
			GameStart.Start();
			PtcG2C_NigNumNtf set = new PtcG2C_NigNumNtf();
			// A notice with NignumBymon 4 sets the monthly count to 4. The second notice leaves
			// the field unset, and the count becomes 0 rather than staying 4.
			set.DeSerialize(new MemoryStream(GameStart.Bytes(new NigNumOnScene { NignumBymon = 4u })));
			set.Process();
			Assert.Equal(4u, XNightmareYardDocument.Doc.NigNumByMonth);
			PtcG2C_NigNumNtf unset = new PtcG2C_NigNumNtf();
			unset.DeSerialize(new MemoryStream(GameStart.Bytes(new NigNumOnScene())));
			unset.Process();
			Assert.Equal(0u, XNightmareYardDocument.Doc.NigNumByMonth);
		}

		[Fact]
		public void FailedRepliesShowTheirTipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Each of the five replies fails through the error field its own type has: error,
				// errorcode or result.
				server.QueueReply(MentorRelationOp, GameStart.Bytes(new MentorRelationOpRes { error = ErrorCode.ERR_FAILED }));
				server.QueueReply(UpdateMentorApplyStudentInfo, GameStart.Bytes(new UpdateMentorApplyStudentInfoRes { error = ErrorCode.ERR_FAILED }));
				server.QueueReply(InvFightReqAll, GameStart.Bytes(new InvFightRes { errorcode = ErrorCode.ERR_FAILED }));
				server.QueueReply(GetLeagueBattleInfo, GameStart.Bytes(new GetLeagueBattleInfoRes { result = ErrorCode.ERR_FAILED }));
				server.QueueReply(GetMobaBattleWeekReward, GameStart.Bytes(new GetMobaBattleWeekRewardRes { errorcode = ErrorCode.ERR_FAILED }));
				GameStart.HideTip();
				GameStart.Send(new RpcC2M_MentorRelationOp());
				GameStart.Send(new RpcC2M_UpdateMentorApplyStudentInfo());
				GameStart.Send(new RpcC2M_InvFightReqAll());
				GameStart.Send(new RpcC2M_GetLeagueBattleInfo());
				GameStart.Send(new RpcC2M_GetMobaBattleWeekReward());
				// Waiting for every frame makes sure all five requests reached the server before
				// the tip is looked at.
				foreach (uint type in new uint[] { MentorRelationOp, UpdateMentorApplyStudentInfo, InvFightReqAll, GetLeagueBattleInfo, GetMobaBattleWeekReward })
				{
					Assert.NotNull(server.WaitFor(type, 5000));
				}
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// The first tip may come from any reply. Frames(5) lets the rest be handled, so
				// the tip text and the null checks cover all five.
				GameStart.Frames(5);
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XMentorshipDocument.Doc.LastRelationOpReply);
				Assert.Null(XMentorshipDocument.Doc.MentorshipSetting);
				Assert.Null(XDocuments.GetSpecificDocument<XPKInvitationDocument>(XPKInvitationDocument.uuID).PKInfo);
				Assert.Null(XFreeTeamVersusLeagueDocument.Doc.BattleInfo);
				Assert.Null(XDocuments.GetSpecificDocument<XMobaEntranceDocument>(XMobaEntranceDocument.uuID).NewReward);
			}
		}

		[Fact]
		public void RejectedRequestNamesItsHandler()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Only GetLeagueTeamInfo is answered, with an invalid-request error. Its tip
				// carries the handler name after the refused text, and TeamInfo stays null.
				server.QueueReply(GetLeagueTeamInfo, GameStart.Bytes(new GetLeagueTeamInfoRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				GameStart.HideTip();
				GameStart.Send(new RpcC2M_GetLeagueTeamInfo());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_GetLeagueTeamInfo", GameStart.TipText);
				Assert.Null(XFreeTeamVersusLeagueDocument.Doc.TeamInfo);
			}
		}

		[Fact]
		public void LeagueMatchStateFollowsItsNoticesAndDissolveClearsTheTeam()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GetLeagueTeamInfo, GameStart.Bytes(new GetLeagueTeamInfoRes()));
				GameStart.Send(new RpcC2M_GetLeagueTeamInfo());
				XFreeTeamVersusLeagueDocument doc = XFreeTeamVersusLeagueDocument.Doc;
				// TeamInfo has to be set first, so its being null later shows the dissolve notice
				// cleared it.
				Assert.True(GameStart.FramesUntil(() => doc.TeamInfo != null));
				// The start-match notice turns IsTeamMatching on. The dissolve notice then turns
				// it off, drops TeamInfo and sets TeamDissolved.
				new PtcM2C_LeagueBattleStartMatchNtf().Process();
				Assert.True(doc.IsTeamMatching);
				new PtcM2C_NotifyLeagueTeamDissolve().Process();
				Assert.False(doc.IsTeamMatching);
				Assert.Null(doc.TeamInfo);
				Assert.NotNull(doc.TeamDissolved);
			}
		}
	}
}
