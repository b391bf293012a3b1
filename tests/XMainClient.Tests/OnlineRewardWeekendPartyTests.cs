/*
 * Drives reward, weekend party and custom battle handlers in two ways: through the test server's
 * queued replies, or by deserializing a notice into its protocol object and calling Process
 * directly. Each test reads the result from the document the handler writes to, fetched with
 * GameStart.Doc by its uuID. Failure cases clear the tip first, so waiting for a non-null TipText
 * only passes on a tip the reply produced.
 */
using System.IO;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class OnlineRewardWeekendPartyTests
	{
		private const uint GetOnlineReward = 21137u;

		private const uint GetNextDayReward = 40997u;

		private const uint WeekEnd4v4GetInfo = 59573u;

		[Fact]
		public void OnlineRewardClaimIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GetOnlineRewardRes res = new GetOnlineRewardRes();
				res.errorcode = ErrorCode.ERR_SUCCESS;
				server.QueueReply(GetOnlineReward, GameStart.Bytes(res));
				RpcC2G_GetOnlineReward rpc = new RpcC2G_GetOnlineReward();
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.NotNull(GameStart.Message<GetOnlineRewardArg>(server.WaitFor(GetOnlineReward, 5000).Data));
				XOnlineRewardDocument doc = GameStart.Doc<XOnlineRewardDocument>(XOnlineRewardDocument.uuID);
				// FramesUntil advances frames until the reply handler has stored ClaimReply, and
				// returns false if that never happens.
				Assert.True(GameStart.FramesUntil(() => doc.ClaimReply != null));
				// The document holds the very argument object that was sent, not a copy with equal
				// fields.
				Assert.Same(rpc.oArg, doc.ClaimArg);
			}
		}

		[Fact]
		public void OnlineRewardFailuresShowTipsAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XOnlineRewardDocument doc = GameStart.Doc<XOnlineRewardDocument>(XOnlineRewardDocument.uuID);
				GameStart.HideTip();
				GetOnlineRewardRes res = new GetOnlineRewardRes();
				res.errorcode = ErrorCode.ERR_FAILED;
				server.QueueReply(GetOnlineReward, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetOnlineReward());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(doc.ClaimReply);

				GameStart.HideTip();
				// Neither failure code stores a reply. ERR_FAILED shows the generic tip, while
				// ERR_INVALID_REQUEST shows a tip naming the handler.
				res.errorcode = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(GetOnlineReward, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetOnlineReward());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Contains("Process_RpcC2G_GetOnlineReward", GameStart.TipText);
				Assert.Null(doc.ClaimReply);
			}
		}

		[Fact]
		public void NextDayRewardStateComesFromTheNoticeNotTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XNextDayRewardDocument doc = GameStart.Doc<XNextDayRewardDocument>(XNextDayRewardDocument.uuID);
				server.QueueReply(GetNextDayReward, GameStart.Bytes(new GetNextDayRewardRes()));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetNextDayReward());
				Assert.NotNull(server.WaitFor(GetNextDayReward, 5000));
				// The reply is empty, so after a few frames State must still be its default of 0;
				// only the notice below sets it.
				GameStart.Frames(5);
				Assert.Equal(0u, doc.State);

				NextDayRewardNtf ntf = new NextDayRewardNtf();
				ntf.state = 2u;
				ntf.timeleft = 360u;
				PtcG2C_NextDayRewardNtf ptc = new PtcG2C_NextDayRewardNtf();
				// Serializes the notice and feeds it straight to the protocol object, so Process
				// runs at once without going through the server.
				ptc.DeSerialize(new MemoryStream(GameStart.Bytes(ntf)));
				ptc.Process();
				Assert.Equal(2u, doc.State);
				Assert.Equal(360u, doc.TimeLeft);
			}
		}

		[Fact]
		public void WeekendPartyReplyIsKeptUnlessInvalid()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XWeekendPartyDocument doc = GameStart.Doc<XWeekendPartyDocument>(XWeekendPartyDocument.uuID);
				GameStart.HideTip();
				WeekEnd4v4GetInfoRes res = new WeekEnd4v4GetInfoRes();
				res.errorcode = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(WeekEnd4v4GetInfo, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_WeekEnd4v4GetInfo());
				Assert.NotNull(GameStart.Message<WeekEnd4v4GetInfoArg>(server.WaitFor(WeekEnd4v4GetInfo, 5000).Data));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Contains("Process_RpcC2G_WeekEnd4v4GetInfo", GameStart.TipText);
				// An invalid request shows the handler's tip and leaves the document's info unset.
				Assert.Null(doc.WeekendPartyInfo);

				// A failure other than an invalid request still reaches the document.
				res.errorcode = ErrorCode.ERR_FAILED;
				server.QueueReply(WeekEnd4v4GetInfo, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_WeekEnd4v4GetInfo());
				Assert.True(GameStart.FramesUntil(() => doc.WeekendPartyInfo != null));
				Assert.Equal(ErrorCode.ERR_FAILED, doc.WeekendPartyInfo.errorcode);
			}
		}

		[Fact]
		public void CustomBattleGMNoticeSetsAndClearsTheFlag()
		{
			// Starts the client without a server, since this test only processes a notice locally.
			GameStart.Start();
			XCustomBattleDocument doc = GameStart.Doc<XCustomBattleDocument>(XCustomBattleDocument.uuID);
			// Checks that the platform ability document is available before the notice is
			// processed.
			Assert.NotNull(GameStart.Doc<XPlatformAbilityDocument>(XPlatformAbilityDocument.uuID));
			CustomBattleGMNotify ntf = new CustomBattleGMNotify();
			ntf.isgmcreate = true;
			PtcM2C_CustomBattleGMNotify ptc = new PtcM2C_CustomBattleGMNotify();
			ptc.DeSerialize(new MemoryStream(GameStart.Bytes(ntf)));
			ptc.Process();
			Assert.True(doc.IsCreateGM);

			ntf.isgmcreate = false;
			// The same protocol object is deserialized again, so its second Process sees the false
			// flag and clears IsCreateGM.
			ptc.DeSerialize(new MemoryStream(GameStart.Bytes(ntf)));
			ptc.Process();
			Assert.False(doc.IsCreateGM);
		}
	}
}
