/*
 * Drive the big melee, flower reward, sky arena and relive messages through a local GameServer.
 * Each test either queues a reply and sends the matching rpc, or pushes a notice, and then runs
 * frames until the target document shows the result. The constants are the message type numbers
 * that QueueReply, WaitFor and Push match on.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class BigMeleeSkyArenaTests
	{
		private const uint EnterBMReadyScene = 24371u;
		private const uint GetFlowerActivityReward = 36979u;
		private const uint BMReadyTime = 8612u;
		private const uint BigMeleeRelive = 3358u;

		[Fact]
		public void EnterReadySceneSendsItsArgumentAndKeepsTheGroup()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				EnterBMReadySceneRes res = new EnterBMReadySceneRes();
				// GroupID is expected to be one above the reply's group: group 2 arrives and 3 is
				// kept.
				res.group = 2u;
				server.QueueReply(EnterBMReadyScene, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_EnterBMReadyScene());
				// WaitFor returns the frame the server got, which proves the rpc went out before
				// the document is checked.
				Assert.NotNull(server.WaitFor(EnterBMReadyScene, 5000));
				XBigMeleeEntranceDocument doc = GameStart.Doc<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.GroupID == 3));
			}
		}

		[Fact]
		public void EnterReadySceneErrorsShowTipsAndKeepTheGroup()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XBigMeleeEntranceDocument doc = GameStart.Doc<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
				// The tip is cleared first, so the later TipText != null wait only passes on a tip
				// raised by this reply.
				GameStart.HideTip();
				EnterBMReadySceneRes res = new EnterBMReadySceneRes();
				res.error = ErrorCode.ERR_FAILED;
				res.group = 5u;
				server.QueueReply(EnterBMReadyScene, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_EnterBMReadyScene());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// If group 5 had been kept it would read 6, so this checks that the error reply
				// was not applied.
				Assert.NotEqual(6, doc.GroupID);

				GameStart.HideTip();
				// The same reply object is sent again with a different error, and group 5 must
				// still not be applied.
				res.error = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(EnterBMReadyScene, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_EnterBMReadyScene());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.NotEqual(6, doc.GroupID);
			}
		}

		[Fact]
		public void FlowerRewardReplyIsKeptInTheCompetitionDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GetFlowerActivityReward, GameStart.Bytes(new GetFlowerActivityRewardRes()));
				RpcC2M_GetFlowerActivityReward rpc = new RpcC2M_GetFlowerActivityReward();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.NotNull(server.WaitFor(GetFlowerActivityReward, 5000));
				XCompetitionDocument doc = GameStart.Doc<XCompetitionDocument>(XCompetitionDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.FlowerRewardRes != null));
				// The document holds the rpc's own reply object, checked by reference.
				Assert.Same(rpc.oRes, doc.FlowerRewardRes);
			}
		}

		[Fact]
		public void ReadyTimeNoticeSetsTheSkyArenaTime()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				BMReadyTime data = new BMReadyTime();
				data.time = 45u;
				Assert.True(server.Push(BMReadyTime, GameStart.Bytes(data)));
				XSkyArenaEntranceDocument doc = GameStart.Doc<XSkyArenaEntranceDocument>(XSkyArenaEntranceDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.Time == 45u));
			}
		}

		[Fact]
		public void ReliveNoticeIsKeptInTheBattleDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Assert.True(server.Push(BigMeleeRelive, GameStart.Bytes(new BigMeleeRelive())));
				XBigMeleeBattleDocument doc = GameStart.Doc<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.ReviveData != null));
			}
		}
	}
}
