/*
 * Sends each feature's request to a local game server and checks what the matching client document
 * keeps, for both successful and failed replies. Each GameStart.Call is given the request, the
 * reply the server is to send and a condition on the document that should come to hold. Each test
 * starts its own server in a using block, so one test's replies cannot reach another's. Failure
 * tests check the tip shown and that the document's value is still unset afterwards.
 */
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class AchievementSmeltFindExpTests
	{
		[Fact]
		public void AchievementKeepsTheActivityTimeAndTheShareAward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAchievementDocument doc = GameStart.Doc<XAchievementDocument>(XAchievementDocument.uuID);
				RpcC2G_QueryOpenGameActivityTime query = new RpcC2G_QueryOpenGameActivityTime();
				GameStart.Call(server, query, new QueryOpenGameRes { timeLeft = 3600u }, () => doc.OpenServerActivityTimeLeft == 3600u);
				// Sent confirms the server received an argument of this RPC type, so the request
				// really went out and the document was not filled by the reply alone.
				Assert.NotNull(GameStart.Sent<QueryOpenGameArg>(server, query.GetRpcType()));

				GameStart.Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes(), () => doc.PlatShareAwardGot);
			}
		}

		[Fact]
		public void AchievementFailuresShowTheirTipAndLeaveTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAchievementDocument doc = GameStart.Doc<XAchievementDocument>(XAchievementDocument.uuID);
				// Clearing the tip first lets the wait on TipText below see the tip raised by this
				// reply rather than an earlier one.
				GameStart.HideTip();
				// The failed reply carries timeLeft 50, yet the document must stay at 0, so no
				// part of an error reply may be applied.
				GameStart.Call(server, new RpcC2G_QueryOpenGameActivityTime(), new QueryOpenGameRes { errcode = ErrorCode.ERR_INVALID_REQUEST, timeLeft = 50u }, () => GameStart.TipText != null);
				GameStart.Tip("XMainClient.Process_RpcC2G_QueryOpenGameActivityTime");
				Assert.Equal(0u, doc.OpenServerActivityTimeLeft);

				// ERR_INVALID_REQUEST yields a tip text named after the handler that processed the
				// reply.
				GameStart.Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes { result = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.Tip("XMainClient.Process_RpcC2G_GetPlatShareAward");
				// ERR_FAILED instead yields the generic failure text. After both failures the
				// award flag is still false.
				GameStart.Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.False(doc.PlatShareAwardGot);
			}
		}

		[Fact]
		public void SmeltKeepsTheSmeltAndReturnReplies()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSmeltDocument doc = XSmeltDocument.Doc;
				RpcC2G_SmeltItem smelt = new RpcC2G_SmeltItem();
				GameStart.Call(server, smelt, new SmeltItemRes(), () => doc.LastSmeltRes != null);
				Assert.NotNull(GameStart.Sent<SmeltItemArg>(server, smelt.GetRpcType()));
				GameStart.Call(server, new RpcC2G_ReturnSmeltStone(), new ReturnSmeltStoneRes(), () => doc.LastReturnRes != null);
			}
		}

		[Fact]
		public void EnhanceKeepsTheAttrAndInterfaceReplies()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XEnhanceDocument doc = XEnhanceDocument.Doc;
				RpcC2G_GetEnhanceAttr attr = new RpcC2G_GetEnhanceAttr();
				GameStart.Call(server, attr, new GetEnhanceAttrRes(), () => doc.LastAttrRes != null);
				Assert.NotNull(GameStart.Sent<GetEnhanceAttrArg>(server, attr.GetRpcType()));
				// Same checks identity: the document keeps the very argument object the RPC sent.
				Assert.Same(attr.oArg, doc.LastAttrArg);

				GameStart.Call(server, new RpcC2G_GetEnhanceInterfaceInfo(), new GetEnhanceInterfaceInfoRes(), () => doc.InterfaceInfo != null);
			}
		}

		[Fact]
		public void FindExpKeepsASuccessfulFindBack()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFindExpDocument doc = XFindExpDocument.Doc;
				RpcC2G_ExpFindBack find = new RpcC2G_ExpFindBack();
				GameStart.Call(server, find, new ExpFindBackRes(), () => doc.LastFindBackRes != null);
				Assert.NotNull(GameStart.Sent<ExpFindBackArg>(server, find.GetRpcType()));
				Assert.Same(find.oArg, doc.LastFindBackArg);
			}
		}

		[Fact]
		public void FindExpFailuresShowTheirTipAndLeaveTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFindExpDocument doc = XFindExpDocument.Doc;
				GameStart.HideTip();
				GameStart.Call(server, new RpcC2G_ExpFindBack(), new ExpFindBackRes { error = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.Tip("XMainClient.Process_RpcC2G_ExpFindBack");
				GameStart.Call(server, new RpcC2G_ExpFindBack(), new ExpFindBackRes { error = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				// Two failed replies in a row still leave no find-back result stored.
				Assert.Null(doc.LastFindBackRes);
			}
		}

		[Fact]
		public void SweepKeepsTheDirectPassResult()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSweepDocument doc = GameStart.Doc<XSweepDocument>(XSweepDocument.uuID);
				RpcC2G_directpass pass = new RpcC2G_directpass();
				// The sweep reply is only waited on here; its contents are not checked.
				GameStart.Call(server, pass, new directpassRes(), () => doc.DirectResult != null);
				Assert.NotNull(GameStart.Sent<directpassArg>(server, pass.GetRpcType()));
			}
		}
	}
}
