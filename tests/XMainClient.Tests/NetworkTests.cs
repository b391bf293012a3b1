/*
 * Checks the client's request path against a game server started in the same process for each
 * test. An equipment authentication request arrives carrying its uid. A reply queued before the
 * request reaches its handler and shows the failure tip. A reply sent only after the client's RPC
 * timeout has passed shows no tip.
 */
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class NetworkTests
	{
		private const uint AuthenticateEquip = 44849u;

		[Fact]
		public void RequestReachesTheServerWithItsArgument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XEquipAuthenDoc.Doc.ReqEquipAuthen(123456789UL);
				GameServer.ReceivedFrame frame = server.WaitFor(AuthenticateEquip, 5000);
				Assert.NotNull(frame);
				Assert.Equal(123456789UL, GameStart.Message<AuthenticateEquipArg>(frame.Data).uid);
			}
		}

		[Fact]
		public void QueuedReplyReachesItsRpcHandler()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				AuthenticateEquipRes res = new AuthenticateEquipRes();
				res.errorcode = ErrorCode.ERR_FAILED;
				server.QueueReply(AuthenticateEquip, GameStart.Bytes(res));
				XEquipAuthenDoc.Doc.ReqEquipAuthen(1UL);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}

		[Fact]
		public void ReplyAfterTheTimeoutIsIgnored()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XEquipAuthenDoc.Doc.ReqEquipAuthen(2UL);
				GameServer.ReceivedFrame request = server.WaitFor(AuthenticateEquip, 5000);
				// Advances one frame past the timeout. With a timeout of 2.5 and a frame time of
				// 1, (int)2.5 + 1 = 3 frames, so the frames advanced always reach past the timeout
				// even after truncation.
				GameStart.Frames((int)(XClientNetwork.RpcTimeout / GameStart.FrameTime) + 1);
				AuthenticateEquipRes res = new AuthenticateEquipRes();
				res.errorcode = ErrorCode.ERR_FAILED;
				server.ReplyTo(request, GameStart.Bytes(res));
				Assert.False(GameStart.FramesUntil(() => GameStart.TipText != null));
			}
		}
	}
}
