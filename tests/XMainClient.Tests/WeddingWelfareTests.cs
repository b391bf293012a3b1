/*
 * Drives wedding and welfare requests through the client network against a local fake game server
 * and checks what the client sends and what the documents keep. Each test opens an online session
 * that the using block disposes at its end. It queues the server's reply before sending, because
 * that reply is what the server returns to the request. It then either inspects the received frame
 * or waits across frames until a document or the tip text changes. Failure cases clear the tip
 * first, so the wait sees only the tip raised by that reply.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class WeddingWelfareTests
	{
		/// <summary>
		/// Message ids that key both the queued replies and the frames awaited from the server.
		/// </summary>
		private const uint TakeMarriageChest = 38713u;
		private const uint HoldWedding = 51875u;
		private const uint GetMarriageRelation = 13460u;
		private const uint GetMarriagePrivilege = 0xFF99u;
		private const uint GoldClick = 49421u;
		private const uint ItemFindBackInfo = 11755u;
		private const uint ItemFindBack = 60242u;

		[Fact]
		public void WeddingChestRequestCarriesItsIndexAndTheReplyMarksTheChestTaken()
		{
			// A fresh session per test keeps document state from one test out of the next.
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(TakeMarriageChest, GameStart.Bytes(new TakeMarriageChestRes { result = ErrorCode.ERR_SUCCESS }));
				RpcC2M_TakeMarriageChest rpc = new RpcC2M_TakeMarriageChest();
				rpc.oArg.index = 3u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// The test fails on a null frame, which means no request arrived within the 5000
				// timeout.
				GameServer.ReceivedFrame frame = server.WaitFor(TakeMarriageChest, 5000);
				Assert.NotNull(frame);
				Assert.Equal(3u, GameStart.Message<TakeMarriageChestArg>(frame.Data).index);
				// The reply carries only a result, so index 3 must come from the sent argument,
				// and only a success result adds it.
				Assert.True(GameStart.FramesUntil(() => XWeddingDocument.Doc.TakenChests.Contains(3)));
			}
		}

		[Fact]
		public void WeddingReplyThatFailsShowsItsErrorAndKeepsNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				server.QueueReply(HoldWedding, GameStart.Bytes(new HoldWeddingRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_HoldWedding());
				// Waiting for any tip is safe only because HideTip cleared the previous one.
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XWeddingDocument.Doc.HoldWedding);

				GameStart.HideTip();
				server.QueueReply(HoldWedding, GameStart.Bytes(new HoldWeddingRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_HoldWedding());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// An invalid-request error shows a refusal tip that names the request's process
				// handler rather than the generic failure text.
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_HoldWedding", GameStart.TipText);
				Assert.Null(XWeddingDocument.Doc.HoldWedding);

				GameStart.HideTip();
				server.QueueReply(GetMarriagePrivilege, GameStart.Bytes(new GetMarriagePrivilegeRes { error = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetMarriagePrivilege());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// Unlike a failed wedding hold, a failed privilege reply still stores its error
				// code in the document.
				Assert.Equal(ErrorCode.ERR_FAILED, XWeddingDocument.Doc.MarriagePrivilegeResult);
			}
		}

		[Fact]
		public void MarriageRelationReplyFeedsRelationAndPartnerDetailOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				server.QueueReply(GetMarriageRelation, GameStart.Bytes(new GetMarriageRelationRes { error = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetMarriageRelation());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XWeddingDocument.Doc.MarriageRelation);
				Assert.Null(XWeddingDocument.Doc.PartnerDetail);

				server.QueueReply(GetMarriageRelation, GameStart.Bytes(new GetMarriageRelationRes { error = ErrorCode.ERR_SUCCESS }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetMarriageRelation());
				Assert.True(GameStart.FramesUntil(() => XWeddingDocument.Doc.MarriageRelation != null));
				// On success both properties refer to the same object, so one reply fills the
				// relation and the partner detail together.
				Assert.Same(XWeddingDocument.Doc.MarriageRelation, XWeddingDocument.Doc.PartnerDetail);
			}
		}

		[Fact]
		public void MoneyTreeRequestCarriesTypeAndCountAndTheReplyKeepsThem()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GoldClick, GameStart.Bytes(new GoldClickRes { errorcode = ErrorCode.ERR_SUCCESS }));
				RpcC2G_GoldClick rpc = new RpcC2G_GoldClick();
				rpc.oArg.type = 2u;
				rpc.oArg.count = 10u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(GoldClick, 5000);
				Assert.NotNull(frame);
				GoldClickArg arg = GameStart.Message<GoldClickArg>(frame.Data);
				Assert.Equal(2u, arg.type);
				Assert.Equal(10u, arg.count);
				// The reply holds only an error code, so the document must copy type 2 and count
				// 10 from the request argument.
				XWelfareDocument doc = XWelfareDocument.Doc;
				Assert.True(GameStart.FramesUntil(() => doc.MoneyTreeCount == 10u));
				Assert.Equal(2u, doc.MoneyTreeType);
			}
		}

		[Fact]
		public void WelfareReplyThatFailsShowsItsErrorAndLeavesTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				server.QueueReply(GoldClick, GameStart.Bytes(new GoldClickRes { errorcode = ErrorCode.ERR_FAILED }));
				RpcC2G_GoldClick rpc = new RpcC2G_GoldClick();
				rpc.oArg.count = 5u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The request asked for 5, but after a failed reply the count keeps the fresh
				// session's 0.
				Assert.Equal(0u, XWelfareDocument.Doc.MoneyTreeCount);

				GameStart.HideTip();
				server.QueueReply(ItemFindBackInfo, GameStart.Bytes(new ItemFindBackInfoRes { error = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ItemFindBackInfo());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// Only a null tip is ruled out here, so the tip's text is not checked.
				Assert.Null(XWelfareDocument.Doc.ItemFindBackInfo);
			}
		}

		[Fact]
		public void ItemFindBackRepliesKeepTheInfoAndTheClaimOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(ItemFindBackInfo, GameStart.Bytes(new ItemFindBackInfoRes { error = ErrorCode.ERR_SUCCESS }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ItemFindBackInfo());
				// The info reply is awaited first, so the claim is sent only after the info is
				// stored.
				Assert.True(GameStart.FramesUntil(() => XWelfareDocument.Doc.ItemFindBackInfo != null));

				server.QueueReply(ItemFindBack, GameStart.Bytes(new ItemFindBackRes { error = ErrorCode.ERR_SUCCESS }));
				RpcC2G_ItemFindBack rpc = new RpcC2G_ItemFindBack();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// Success stores the sent request's argument in ItemsFoundBack; the check looks
				// for that same argument.
				Assert.True(GameStart.FramesUntil(() => XWelfareDocument.Doc.ItemsFoundBack.Contains(rpc.oArg)));
			}
		}
	}
}
