using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildDailyGrowthMineTests
	{
		private const uint DailyTaskReward = 59899u;
		private const uint DailyTaskGiveUp = 10546u;
		private const uint DailyTaskRefreshOper = 31675u;
		private const uint DailyTaskRefreshInfo = 42385u;
		private const uint GuildHallGetBuffList = 41255u;
		private const uint GuildHallUpdateBuff = 61556u;
		private const uint GuildBossTimeLeft = 25923u;
		private const uint ResWarRoleRank = 27001u;
		private const uint ResWarAllInfo = 8828u;
		private const uint GuildBonusLeft = 9967u;
		private const uint GuildBonusSendList = 59719u;
		private const uint SendGuildBonusInSendList = 64498u;

		private static T Doc<T>(uint uuID) where T : XDocComponent
		{
			return XDocuments.GetSpecificDocument<T>(uuID);
		}

		// Queues the reply, sends the request and returns what the server received.
		private static T Exchange<T>(GameServer.GameServer server, uint type, object reply, Rpc rpc)
		{
			GameStart.HideTip();
			server.QueueReply(type, GameStart.Bytes(reply));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			GameServer.ReceivedFrame frame = server.WaitFor(type, 5000);
			Assert.NotNull(frame);
			return GameStart.Message<T>(frame.Data);
		}

		private static void AssertTip(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Equal(text, GameStart.TipText);
		}

		[Fact]
		public void DailyTaskRewardReplyKeepsTheRequestedReward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_GetDailyTaskReward rpc = new RpcC2G_GetDailyTaskReward();
				Assert.NotNull(Exchange<GetDailyTaskRewardArg>(server, DailyTaskReward, new GetDailyTaskRewardRes(), rpc));
				Assert.True(GameStart.FramesUntil(() => XGuildDailyTaskDocument.Doc.RewardResult != null));
				Assert.Same(rpc.oArg, XGuildDailyTaskDocument.Doc.RewardArg);
			}
		}

		[Fact]
		public void DailyTaskFailuresShowTheirTipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Exchange<DailyTaskGiveUpArg>(server, DailyTaskGiveUp, new DailyTaskGiveUpRes { result = ErrorCode.ERR_FAILED }, new RpcC2G_DailyTaskGiveUp());
				AssertTip("Operation failed");
				Exchange<DailyTaskRefreshOperArg>(server, DailyTaskRefreshOper, new DailyTaskRefreshOperRes { result = ErrorCode.ERR_FAILED }, new RpcC2M_DailyTaskRefreshOper());
				AssertTip("Operation failed");
				Exchange<GetDailyTaskRefreshInfoArg>(server, DailyTaskRefreshInfo, new GetDailyTaskRefreshInfoRes { result = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2M_GetDailyTaskRefreshInfo());
				AssertTip("The request was refused: XMainClient.Process_RpcC2M_GetDailyTaskRefreshInfo");
				Assert.Null(XGuildDailyTaskDocument.Doc.GiveUpResult);
				Assert.Null(XGuildDailyTaskDocument.Doc.RefreshOperResult);
				Assert.Null(XGuildDailyTaskDocument.Doc.RefreshInfo);

				RpcC2M_DailyTaskRefreshOper oper = new RpcC2M_DailyTaskRefreshOper();
				Exchange<DailyTaskRefreshOperArg>(server, DailyTaskRefreshOper, new DailyTaskRefreshOperRes(), oper);
				Assert.True(GameStart.FramesUntil(() => XGuildDailyTaskDocument.Doc.RefreshOperResult != null));
				Assert.Same(oper.oArg, XGuildDailyTaskDocument.Doc.RefreshOperArg);
			}
		}

		[Fact]
		public void GuildHallBuffLevelUpReachesTheDocumentOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildGrowthDocument doc = Doc<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
				Exchange<GuildHallUpdateBuff_C2M>(server, GuildHallUpdateBuff, new GuildHallUpdateBuff_M2C { ec = ErrorCode.ERR_FAILED, buffdata = new GuildHallBuffData() }, new RpcC2M_GuildHallUpdateBuff());
				AssertTip("Operation failed");
				Assert.Null(doc.LevelUpBuff);

				Exchange<GuildHallGetBuffList_C2M>(server, GuildHallGetBuffList, new GuildHallGetBuffList_M2C { ec = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2M_GuildHallGetBuffList());
				AssertTip("The request was refused: XMainClient.Process_RpcC2M_GuildHallGetBuffList");
				Assert.Null(doc.BuffList);

				Exchange<GuildHallUpdateBuff_C2M>(server, GuildHallUpdateBuff, new GuildHallUpdateBuff_M2C { buffdata = new GuildHallBuffData() }, new RpcC2M_GuildHallUpdateBuff());
				Assert.True(GameStart.FramesUntil(() => doc.LevelUpBuff != null));
				Exchange<GuildHallGetBuffList_C2M>(server, GuildHallGetBuffList, new GuildHallGetBuffList_M2C(), new RpcC2M_GuildHallGetBuffList());
				Assert.True(GameStart.FramesUntil(() => doc.BuffList != null));
			}
		}

		[Fact]
		public void GuildBossTimeLeftIsKeptUnlessTheReplyFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildDragonDocument doc = Doc<XGuildDragonDocument>(XGuildDragonDocument.uuID);
				Exchange<getguildbosstimeleftArg>(server, GuildBossTimeLeft, new getguildbosstimeleftRes { timeleft = 90u }, new RpcC2M_getguildbosstimeleft());
				Assert.True(GameStart.FramesUntil(() => doc.TimeLeft == 90u));

				Exchange<getguildbosstimeleftArg>(server, GuildBossTimeLeft, new getguildbosstimeleftRes { errorcode = ErrorCode.ERR_FAILED, timeleft = 10u }, new RpcC2M_getguildbosstimeleft());
				AssertTip("Operation failed");
				Assert.Equal(90u, doc.TimeLeft);
			}
		}

		[Fact]
		public void ResWarRoleRankReplyIsKeptUnlessItFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildMineMainDocument doc = Doc<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
				Exchange<ResWarRoleRankArg>(server, ResWarRoleRank, new ResWarRoleRankRes { error = ErrorCode.ERR_FAILED }, new RpcC2M_QueryResWarRoleRank());
				AssertTip("Operation failed");
				Assert.Null(doc.RoleRank);

				Assert.NotNull(Exchange<ResWarRoleRankArg>(server, ResWarRoleRank, new ResWarRoleRankRes(), new RpcC2M_QueryResWarRoleRank()));
				Assert.True(GameStart.FramesUntil(() => doc.RoleRank != null));
				Assert.Equal(ErrorCode.ERR_SUCCESS, doc.RoleRank.error);
			}
		}

		[Fact]
		public void ResWarAllInfoReplyIsKeptWithItsRequestUnlessItFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildMineBattleDocument doc = Doc<XGuildMineBattleDocument>(XGuildMineBattleDocument.uuID);
				Exchange<ResWarArg>(server, ResWarAllInfo, new ResWarRes { error = ErrorCode.ERR_FAILED }, new RpcC2G_ResWarAllInfoReqOne());
				AssertTip("Operation failed");
				Assert.Null(doc.AllInfo);

				RpcC2G_ResWarAllInfoReqOne rpc = new RpcC2G_ResWarAllInfoReqOne();
				Assert.NotNull(Exchange<ResWarArg>(server, ResWarAllInfo, new ResWarRes(), rpc));
				Assert.True(GameStart.FramesUntil(() => doc.AllInfo != null));
				Assert.Same(rpc.oArg, doc.AllInfoArg);
			}
		}

		[Fact]
		public void GuildBonusRepliesAreKeptOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildRedPacketDocument doc = Doc<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID);
				Assert.NotNull(Exchange<GetGuildBonusLeftArg>(server, GuildBonusLeft, new GetGuildBonusLeftRes(), new RpcC2G_GetGuildBonusLeft()));
				Assert.True(GameStart.FramesUntil(() => doc.BonusLeft != null));

				Exchange<GetGuildBonusSendListArg>(server, GuildBonusSendList, new GetGuildBonusSendListRes { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_GetGuildBonusSendList());
				AssertTip("Operation failed");
				Assert.Null(doc.SendList);

				Exchange<SendGuildBonusInSendListArg>(server, SendGuildBonusInSendList, new SendGuildBonusInSendListRes { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_SendGuildBonusInSendList());
				AssertTip("Operation failed");
				Assert.Null(doc.LastSend);

				RpcC2M_SendGuildBonusInSendList send = new RpcC2M_SendGuildBonusInSendList();
				Exchange<SendGuildBonusInSendListArg>(server, SendGuildBonusInSendList, new SendGuildBonusInSendListRes(), send);
				Assert.True(GameStart.FramesUntil(() => doc.LastSend != null));
				Assert.Same(send.oArg, doc.LastSend);
			}
		}
	}
}
