/*
 * Checks that replies from the test server for the send-flower, auction and back-user requests end
 * up in their client documents, and that IDIP messages and punish tips are stored apart. Each
 * network test starts an online client, queues a reply under the request's type before sending,
 * and waits for the server to receive that type. It then steps frames until the document holds the
 * reply. Tips are hidden first, so TipText reflects only what this test's reply caused.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class FlowerAuctionIdipTests
	{
		[Fact]
		public void SendFlowerReplyReachesTheFlowerDocument()
		{
			// The using block disposes the server when the test ends, including when an assertion
			// throws.
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				SendFlowerRes res = new SendFlowerRes();
				res.errorcode = ErrorCode.ERR_SUCCESS;
				// The reply is queued before the request goes out, so it is in place when the
				// request of type 16310 arrives.
				server.QueueReply(16310u, GameStart.Bytes(res));
				RpcC2G_SendFlower rpc = new RpcC2G_SendFlower();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// A non-null result shows the request reached the server within the 5000 given.
				// Only after that is the client's handling of the reply awaited.
				Assert.NotNull(server.WaitFor(16310u, 5000));
				XFlowerSendDocument doc = GameStart.Doc<XFlowerSendDocument>(XFlowerSendDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.LastSendRes != null));
				// Assert.Same checks reference identity: the document keeps the very argument
				// object the rpc sent.
				Assert.Same(rpc.oArg, doc.LastSendArg);
				// A successful reply must raise no tip.
				Assert.Null(GameStart.TipText);
			}
		}

		/// <summary>
		/// ERR_FAILED still reaches the document and shows the generic tip. ERR_INVALID_REQUEST
		/// stops in the handler, so the document is never filled.
		/// </summary>
		[Theory]
		[InlineData(ErrorCode.ERR_FAILED, true)]
		[InlineData(ErrorCode.ERR_INVALID_REQUEST, false)]
		public void SendFlowerErrorsShowTheirTipOrStopInTheHandler(ErrorCode code, bool reachesDoc)
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				SendFlowerRes res = new SendFlowerRes();
				res.errorcode = code;
				server.QueueReply(16310u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_SendFlower());
				XFlowerSendDocument doc = GameStart.Doc<XFlowerSendDocument>(XFlowerSendDocument.uuID);
				// The result is not asserted because either outcome ends the wait. The checks
				// below tell the two cases apart.
				GameStart.FramesUntil(() => doc.LastSendRes != null || GameStart.TipText != null);
				Assert.Equal(reachesDoc, doc.LastSendRes != null);
				// Only the case that reaches the document checks the tip text.
				if (reachesDoc)
				{
					Assert.Equal("Operation failed", GameStart.TipText);
				}
			}
		}

		[Fact]
		public void AuctionReplyIsKeptByTheAuctionDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// An empty AuctionAllReqRes is enough, because the test checks only that a
				// response is kept alongside the request that was sent.
				server.QueueReply(38875u, GameStart.Bytes(new AuctionAllReqRes()));
				RpcC2M_AuctionAllReq rpc = new RpcC2M_AuctionAllReq();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.NotNull(server.WaitFor(38875u, 5000));
				AuctionDocument doc = GameStart.Doc<AuctionDocument>(AuctionDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => doc.LastResponse != null));
				Assert.Same(rpc.oArg, doc.LastRequest);
			}
		}

		[Theory]
		[InlineData(ErrorCode.ERR_SUCCESS)]
		[InlineData(ErrorCode.ERR_FAILED)]
		public void BackUserReplyIsKeptOnlyOnSuccess(ErrorCode code)
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				BackUserC2MRes res = new BackUserC2MRes();
				res.errorcode = code;
				server.QueueReply(24511u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_BackUserC2MReq());
				Assert.NotNull(server.WaitFor(24511u, 5000));
				BackFrameDocument doc = GameStart.Doc<BackFrameDocument>(BackFrameDocument.uuID);
				GameStart.FramesUntil(() => doc.LastResponse != null || GameStart.TipText != null);
				// On success the reply is stored. On failure nothing is stored and only the tip
				// appears.
				if (code == ErrorCode.ERR_SUCCESS)
				{
					Assert.Equal(ErrorCode.ERR_SUCCESS, doc.LastResponse.errorcode);
				}
				else
				{
					Assert.Null(doc.LastResponse);
					Assert.Equal("Operation failed", GameStart.TipText);
				}
			}
		}

		[Fact]
		public void IdipMessagesAndPunishTipsAreKeptApart()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// There is no server exchange here: the document's handlers are called directly.
				XIDIPDocument doc = GameStart.Doc<XIDIPDocument>(XIDIPDocument.uuID);
				doc.DealWithIDIPMessage(new IdipMessage());
				doc.DealWithIDIPTips(new IdipPunishInfo());
				doc.DealWithIDIPTips(new IdipPunishInfo());
				Assert.Single(doc.Messages);
				// The two identical punish infos are both kept rather than merged, and none of
				// them goes into Messages.
				Assert.Equal(2, doc.PunishTips.Count);
			}
		}
	}
}
