/*
 * These tests run the client against a local game server and check that each reply reaches its
 * document. Each test queues a canned reply under a message type and sends the matching request
 * through the client network singleton. It then waits for the server to receive that frame and
 * polls client frames until the document shows the reply. The covered replies are artifact
 * compose, equip fuse, the ancient award and guild camp info.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class ArtifactFusionGuildCampTests
	{
		[Fact]
		public void ArtifactComposeReplyIsKeptWithItsRequestType()
		{
			// Each test starts a fresh online client with its own server, which the using block
			// disposes at the end.
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				ArtifactComposeRes res = new ArtifactComposeRes();
				// The reply is queued before the request is sent, the order every test here keeps.
				server.QueueReply(599u, GameStart.Bytes(res));
				RpcC2G_ArtifactCompose rpc = new RpcC2G_ArtifactCompose();
				rpc.oArg.type = 3u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// WaitFor waits, with a limit of 5000, for the request frame; decoding its data as
				// ArtifactComposeArg shows that type 3 went out.
				GameServer.ReceivedFrame frame = server.WaitFor(599u, 5000);
				Assert.Equal(3u, GameStart.Message<ArtifactComposeArg>(frame.Data).type);
				// Replies are handled on later frames, so FramesUntil polls until the condition
				// holds; Assert.True fails if it never does.
				Assert.True(GameStart.FramesUntil(() => ArtifactComposeDocument.Doc.LastComposeRes != null));
				// The reply sets no type, so the 3 kept here can only come from the request: the
				// document pairs the reply with its request's argument.
				Assert.Equal(3u, ArtifactComposeDocument.Doc.LastComposeType);
			}
		}

		[Fact]
		public void FuseEquipReplyIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(56006u, GameStart.Bytes(new FuseEquipRes()));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_FuseEquip());
				// Any frame of type 56006 is enough here; the argument of the fuse request is not
				// checked.
				Assert.NotNull(server.WaitFor(56006u, 5000));
				Assert.True(GameStart.FramesUntil(() => EquipFusionDocument.Doc.FuseInfo != null));
			}
		}

		[Fact]
		public void AncientAwardSuccessResetsThePoint()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				AncientTimesRes res = new AncientTimesRes();
				res.error = ErrorCode.ERR_SUCCESS;
				res.reward = 42u;
				server.QueueReply(59601u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetAncientTimesAward());
				XAncientDocument doc = XDocuments.GetSpecificDocument<XAncientDocument>(XAncientDocument.uuID);
				// On success the document's Point takes the reply's reward, 42.
				Assert.True(GameStart.FramesUntil(() => doc.Point == 42u));
			}
		}

		[Theory]
		[InlineData(ErrorCode.ERR_FAILED)]
		[InlineData(ErrorCode.ERR_INVALID_REQUEST)]
		public void AncientAwardErrorShowsATipAndKeepsThePoint(ErrorCode error)
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Clearing the tip first means a non-null TipText can only come from this reply.
				GameStart.HideTip();
				AncientTimesRes res = new AncientTimesRes();
				res.error = error;
				res.reward = 7u;
				server.QueueReply(59601u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetAncientTimesAward());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				XAncientDocument doc = XDocuments.GetSpecificDocument<XAncientDocument>(XAncientDocument.uuID);
				// The reward of 7 is ignored on error, so Point keeps the 0 of a fresh client.
				Assert.Equal(0u, doc.Point);
			}
		}
	

		[Fact]
		public void GuildCampInfoSuccessIsKeptWithTheFallbackDayCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GuildCampInfoRes res = new GuildCampInfoRes();
				res.error = ErrorCode.SUCCESS;
				res.curCampID = 4;
				res.nextCampID = 5;
				res.rankInfos.Add(new GuildCampRankInfo());
				server.QueueReply(4221u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GuildCampInfo());
				XGuildSmallMonsterDocument doc = XDocuments.GetSpecificDocument<XGuildSmallMonsterDocument>(XGuildSmallMonsterDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.CurCampID == 4));
				Assert.Equal(5, doc.NextCampID);
				// The reply sets no day count, so the 2 is the document's fallback.
				Assert.Equal(2, doc.CurrDayCount);
				// The one empty rank entry sent is kept as a single entry.
				Assert.Single(doc.RankInfos);
			}
		}

		[Fact]
		public void GuildCampInfoErrorShowsATipAndKeepsTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				GuildCampInfoRes res = new GuildCampInfoRes();
				res.error = ErrorCode.ERR_FAILED;
				res.curCampID = 9;
				server.QueueReply(4221u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GuildCampInfo());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// An ERR_FAILED reply shows the tip "Operation failed".
				Assert.Equal("Operation failed", GameStart.TipText);
				// The curCampID of 9 in the failed reply is not stored, so the document keeps 0.
				Assert.Equal(0, XDocuments.GetSpecificDocument<XGuildSmallMonsterDocument>(XGuildSmallMonsterDocument.uuID).CurCampID);
			}
		}
	}
}
