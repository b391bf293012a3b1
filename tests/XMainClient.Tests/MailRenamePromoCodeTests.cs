/*
 * Checks that mail, rename, promo-code and partner-shop messages reach their client documents.
 * Most tests start a client against the fake server, queue a canned reply under an rpc type, send
 * the request, and wait for the server to receive it. They then run frames until the document
 * holds the reply. Mail operation failures are checked for their tip text and for leaving the kept
 * reply unset. Protocol notices are fed in directly by deserializing bytes into the ptc and
 * calling Process, with no round trip through the server.
 */
using System.IO;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class MailRenamePromoCodeTests
	{
		/// <summary>
		/// The five constants are the rpc type codes the fake server keys queued replies and
		/// received frames by. Each must match the type of the rpc its test sends, or the queued
		/// reply goes unused and WaitFor gets nothing.
		/// </summary>
		private const uint FetchMail = 61101u;

		private const uint MailOp = 61102u;

		private const uint ChangeName = 46227u;

		private const uint GetPartnerShop = 46131u;

		private const uint BuyPartnerShopItem = 14493u;

		[Fact]
		public void MailInfoRequestIsSentAndItsReplyKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMailDocument doc = GameStart.Doc<XMailDocument>(XMailDocument.uuID);
				// The reply is queued before the request goes out, so the server can answer as
				// soon as the frame arrives.
				server.QueueReply(FetchMail, GameStart.Bytes(new FetchMailRes()));
				doc.ReqMailInfo();
				// WaitFor only proves the request left the client. The FramesUntil after it is
				// still needed because the reply is handled on later client frames.
				Assert.NotNull(server.WaitFor(FetchMail, 5000));
				Assert.True(GameStart.FramesUntil(() => doc.MailInfo != null));
			}
		}

		[Fact]
		public void MailOpSuccessIsKeptWithItsRequest()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMailDocument doc = GameStart.Doc<XMailDocument>(XMailDocument.uuID);
				server.QueueReply(MailOp, GameStart.Bytes(new MailOpRes { errorcode = ErrorCode.ERR_SUCCESS }));
				RpcC2M_MailOp rpc = new RpcC2M_MailOp();
				// Optype 2 is read back twice: from the frame the server received and from the
				// document's LastOpArg. This shows the document keeps the argument it sent.
				rpc.oArg.optype = 2u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.Equal(2u, GameStart.Message<MailOpArg>(server.WaitFor(MailOp, 5000).Data).optype);
				Assert.True(GameStart.FramesUntil(() => doc.LastOpRes != null));
				Assert.Equal(2u, doc.LastOpArg.optype);
			}
		}

		[Fact]
		public void MailOpFailuresShowTipsAndTypeThreeAsksForTheMailAgain()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMailDocument doc = GameStart.Doc<XMailDocument>(XMailDocument.uuID);
				GameStart.HideTip();
				// A failed optype 3 reply gives the generic tip and also makes the client request
				// the mail again. LastOpRes stays null, so a failure never stores a reply.
				server.QueueReply(MailOp, GameStart.Bytes(new MailOpRes { errorcode = ErrorCode.ERR_FAILED }));
				RpcC2M_MailOp rpc = new RpcC2M_MailOp();
				rpc.oArg.optype = 3u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.NotNull(server.WaitFor(FetchMail, 5000));
				Assert.Null(doc.LastOpRes);

				// HideTip clears the first tip, so the TipText != null wait can only end on the
				// second reply's tip.
				GameStart.HideTip();
				server.QueueReply(MailOp, GameStart.Bytes(new MailOpRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_MailOp());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// An invalid-request error uses a different tip from a plain failure, ending with
				// the name of the handler that processed the reply.
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_MailOp", GameStart.TipText);
				Assert.Null(doc.LastOpRes);
			}
		}

		[Fact]
		public void RenameReplyIsKeptInTheRenameDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRenameDocument doc = GameStart.Doc<XRenameDocument>(XRenameDocument.uuID);
				server.QueueReply(ChangeName, GameStart.Bytes(new ChangeNameRes()));
				RpcC2M_ChangeNameNew rpc = new RpcC2M_ChangeNameNew();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.NotNull(server.WaitFor(ChangeName, 5000));
				Assert.True(GameStart.FramesUntil(() => doc.LastRenameRes != null));
				// Assert.Same checks identity: the document keeps the very oArg object that was
				// sent.
				Assert.Same(rpc.oArg, doc.LastRenameArg);
			}
		}

		[Fact]
		public void RenameCountNoticeSetsTheRenameTimes()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				PtcG2C_ChangeNameCountNtf ptc = new PtcG2C_ChangeNameCountNtf();
				// No server round trip: a ChangeNameCountNtf is serialized, read into the ptc and
				// processed synchronously, so the count can be checked with no frames waited.
				ptc.DeSerialize(new MemoryStream(GameStart.Bytes(new ChangeNameCountNtf { count = 4u })));
				ptc.Process();
				Assert.Equal(4u, GameStart.Doc<XRenameDocument>(XRenameDocument.uuID).PlayerRenameTimes);
			}
		}

		[Fact]
		public void PromoCodeResultKeepsTheProductOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPromoCodeDocument doc = GameStart.Doc<XPromoCodeDocument>(XPromoCodeDocument.uuID);
				PtcM2C_ExchangePromoCodeResultNtf ptc = new PtcM2C_ExchangePromoCodeResultNtf();
				ptc.DeSerialize(new MemoryStream(GameStart.Bytes(new ExchangePromoCodeData { error = ErrorCode.ERR_SUCCESS, productId = 77u })));
				ptc.Process();
				Assert.True(doc.LastExchangeSucceeded);
				Assert.Equal(77u, doc.LastProductId);

				// The same ptc instance is reused. A failed exchange clears the success flag but
				// leaves LastProductId at 77 from the earlier success, not 9.
				ptc.DeSerialize(new MemoryStream(GameStart.Bytes(new ExchangePromoCodeData { error = ErrorCode.ERR_FAILED, productId = 9u })));
				ptc.Process();
				Assert.False(doc.LastExchangeSucceeded);
				Assert.Equal(77u, doc.LastProductId);
			}
		}

		[Fact]
		public void PartnerShopRepliesAreKeptInTheShopDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XNormalShopDocument doc = GameStart.Doc<XNormalShopDocument>(XNormalShopDocument.uuID);
				// Replies for both types are queued before either request, and the final wait
				// needs both document fields set, so the order of the replies does not matter.
				server.QueueReply(GetPartnerShop, GameStart.Bytes(new GetPartnerShopRes()));
				server.QueueReply(BuyPartnerShopItem, GameStart.Bytes(new BuyPartnerShopItemRes()));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetPartnerShop());
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_BuyPartnerShopItem());
				Assert.NotNull(server.WaitFor(GetPartnerShop, 5000));
				Assert.NotNull(server.WaitFor(BuyPartnerShopItem, 5000));
				Assert.True(GameStart.FramesUntil(() => doc.GoodsList != null && doc.LastBuy != null));
				Assert.NotNull(doc.GoodsListArg);
				Assert.NotNull(doc.LastBuyArg);
			}
		}
	}
}
