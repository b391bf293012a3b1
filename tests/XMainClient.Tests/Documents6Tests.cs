using System;
using System.Linq;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class Documents6Tests
	{
		private static T Doc<T>(uint id) where T : XDocComponent
		{
			return XDocuments.GetSpecificDocument<T>(id);
		}

		// Queues the reply, sends the request and waits until the document shows it.
		private static void Call<TRes>(GameServer.GameServer server, Rpc rpc, TRes res, Func<bool> done)
		{
			server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(res));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			Assert.True(GameStart.FramesUntil(done));
		}

		private static T Sent<T>(GameServer.GameServer server, uint type)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.Any(f => f.Type == type)));
			return GameStart.Message<T>(server.Received.Last(f => f.Type == type).Data);
		}

		private static void Tip(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Contains(text, GameStart.TipText);
			GameStart.HideTip();
		}

		[Fact]
		public void AchievementKeepsTheActivityTimeAndTheShareAward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAchievementDocument doc = Doc<XAchievementDocument>(XAchievementDocument.uuID);
				RpcC2G_QueryOpenGameActivityTime query = new RpcC2G_QueryOpenGameActivityTime();
				Call(server, query, new QueryOpenGameRes { timeLeft = 3600u }, () => doc.OpenServerActivityTimeLeft == 3600u);
				Assert.NotNull(Sent<QueryOpenGameArg>(server, query.GetRpcType()));

				Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes(), () => doc.PlatShareAwardGot);
			}
		}

		[Fact]
		public void AchievementFailuresShowTheirTipAndLeaveTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XAchievementDocument doc = Doc<XAchievementDocument>(XAchievementDocument.uuID);
				GameStart.HideTip();
				Call(server, new RpcC2G_QueryOpenGameActivityTime(), new QueryOpenGameRes { errcode = ErrorCode.ERR_INVALID_REQUEST, timeLeft = 50u }, () => GameStart.TipText != null);
				Tip("XMainClient.Process_RpcC2G_QueryOpenGameActivityTime");
				Assert.Equal(0u, doc.OpenServerActivityTimeLeft);

				Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes { result = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				Tip("XMainClient.Process_RpcC2G_GetPlatShareAward");
				Call(server, new RpcC2G_GetPlatShareAward(), new GetPlatShareAwardRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Tip("Operation failed");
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
				Call(server, smelt, new SmeltItemRes(), () => doc.LastSmeltRes != null);
				Assert.NotNull(Sent<SmeltItemArg>(server, smelt.GetRpcType()));
				Call(server, new RpcC2G_ReturnSmeltStone(), new ReturnSmeltStoneRes(), () => doc.LastReturnRes != null);
			}
		}

		[Fact]
		public void EnhanceKeepsTheAttrAndInterfaceReplies()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XEnhanceDocument doc = XEnhanceDocument.Doc;
				RpcC2G_GetEnhanceAttr attr = new RpcC2G_GetEnhanceAttr();
				Call(server, attr, new GetEnhanceAttrRes(), () => doc.LastAttrRes != null);
				Assert.NotNull(Sent<GetEnhanceAttrArg>(server, attr.GetRpcType()));
				Assert.Same(attr.oArg, doc.LastAttrArg);

				Call(server, new RpcC2G_GetEnhanceInterfaceInfo(), new GetEnhanceInterfaceInfoRes(), () => doc.InterfaceInfo != null);
			}
		}

		[Fact]
		public void FindExpKeepsASuccessfulFindBack()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XFindExpDocument doc = XFindExpDocument.Doc;
				RpcC2G_ExpFindBack find = new RpcC2G_ExpFindBack();
				Call(server, find, new ExpFindBackRes(), () => doc.LastFindBackRes != null);
				Assert.NotNull(Sent<ExpFindBackArg>(server, find.GetRpcType()));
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
				Call(server, new RpcC2G_ExpFindBack(), new ExpFindBackRes { error = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				Tip("XMainClient.Process_RpcC2G_ExpFindBack");
				Call(server, new RpcC2G_ExpFindBack(), new ExpFindBackRes { error = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Tip("Operation failed");
				Assert.Null(doc.LastFindBackRes);
			}
		}

		[Fact]
		public void SweepKeepsTheDirectPassResult()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSweepDocument doc = Doc<XSweepDocument>(XSweepDocument.uuID);
				RpcC2G_directpass pass = new RpcC2G_directpass();
				Call(server, pass, new directpassRes(), () => doc.DirectResult != null);
				Assert.NotNull(Sent<directpassArg>(server, pass.GetRpcType()));
			}
		}
	}
}
