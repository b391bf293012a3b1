/*
 * Checks the daily task, guild hall buff, guild boss, resource war and guild bonus documents
 * against a local game server. Every request goes through GameStart.Exchange with a fixed rpc type
 * number, the reply to queue and the rpc to send. Where the request itself matters, the test
 * checks the decoded argument Exchange returns. After a failed reply, GameStart.TipStaysUp checks
 * the expected text. The matching document field must then stay null or keep its earlier value.
 * The error code lives in differently named fields (result, ec, errorcode, error), depending on
 * the reply type.
 */
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildDailyGrowthMineTests
	{
		/// <summary>
		/// Rpc type numbers, each passed to Exchange together with its matching rpc and reply.
		/// </summary>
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

		[Fact]
		public void DailyTaskRewardReplyKeepsTheRequestedReward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_GetDailyTaskReward rpc = new RpcC2G_GetDailyTaskReward();
				Assert.NotNull(GameStart.Exchange<GetDailyTaskRewardArg>(server, DailyTaskReward, new GetDailyTaskRewardRes(), rpc));
				Assert.True(GameStart.FramesUntil(() => XGuildDailyTaskDocument.Doc.RewardResult != null));
				// The document keeps the rpc's own argument object next to the reward result.
				Assert.Same(rpc.oArg, XGuildDailyTaskDocument.Doc.RewardArg);
			}
		}

		[Fact]
		public void DailyTaskFailuresShowTheirTipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Exchange<DailyTaskGiveUpArg>(server, DailyTaskGiveUp, new DailyTaskGiveUpRes { result = ErrorCode.ERR_FAILED }, new RpcC2G_DailyTaskGiveUp());
				GameStart.TipStaysUp("Operation failed");
				GameStart.Exchange<DailyTaskRefreshOperArg>(server, DailyTaskRefreshOper, new DailyTaskRefreshOperRes { result = ErrorCode.ERR_FAILED }, new RpcC2M_DailyTaskRefreshOper());
				GameStart.TipStaysUp("Operation failed");
				GameStart.Exchange<GetDailyTaskRefreshInfoArg>(server, DailyTaskRefreshInfo, new GetDailyTaskRefreshInfoRes { result = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2M_GetDailyTaskRefreshInfo());
				// ERR_INVALID_REQUEST gives a refusal tip naming the Process_ handler, while
				// ERR_FAILED gives the generic text.
				GameStart.TipStaysUp("The request was refused: XMainClient.Process_RpcC2M_GetDailyTaskRefreshInfo");
				Assert.Null(XGuildDailyTaskDocument.Doc.GiveUpResult);
				Assert.Null(XGuildDailyTaskDocument.Doc.RefreshOperResult);
				Assert.Null(XGuildDailyTaskDocument.Doc.RefreshInfo);

				// After the failures, a default reply to a fresh refresh rpc must be kept together
				// with that rpc's argument.
				RpcC2M_DailyTaskRefreshOper oper = new RpcC2M_DailyTaskRefreshOper();
				GameStart.Exchange<DailyTaskRefreshOperArg>(server, DailyTaskRefreshOper, new DailyTaskRefreshOperRes(), oper);
				Assert.True(GameStart.FramesUntil(() => XGuildDailyTaskDocument.Doc.RefreshOperResult != null));
				Assert.Same(oper.oArg, XGuildDailyTaskDocument.Doc.RefreshOperArg);
			}
		}

		[Fact]
		public void GuildHallBuffLevelUpReachesTheDocumentOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildGrowthDocument doc = GameStart.Doc<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
				// The failed update still carries buffdata. LevelUpBuff must stay null anyway, so
				// the payload is ignored whenever ec is an error.
				GameStart.Exchange<GuildHallUpdateBuff_C2M>(server, GuildHallUpdateBuff, new GuildHallUpdateBuff_M2C { ec = ErrorCode.ERR_FAILED, buffdata = new GuildHallBuffData() }, new RpcC2M_GuildHallUpdateBuff());
				GameStart.TipStaysUp("Operation failed");
				Assert.Null(doc.LevelUpBuff);

				GameStart.Exchange<GuildHallGetBuffList_C2M>(server, GuildHallGetBuffList, new GuildHallGetBuffList_M2C { ec = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2M_GuildHallGetBuffList());
				GameStart.TipStaysUp("The request was refused: XMainClient.Process_RpcC2M_GuildHallGetBuffList");
				Assert.Null(doc.BuffList);

				// Both calls are repeated with ec left at its default, and only now do LevelUpBuff
				// and BuffList become non-null.
				GameStart.Exchange<GuildHallUpdateBuff_C2M>(server, GuildHallUpdateBuff, new GuildHallUpdateBuff_M2C { buffdata = new GuildHallBuffData() }, new RpcC2M_GuildHallUpdateBuff());
				Assert.True(GameStart.FramesUntil(() => doc.LevelUpBuff != null));
				GameStart.Exchange<GuildHallGetBuffList_C2M>(server, GuildHallGetBuffList, new GuildHallGetBuffList_M2C(), new RpcC2M_GuildHallGetBuffList());
				Assert.True(GameStart.FramesUntil(() => doc.BuffList != null));
			}
		}

		[Fact]
		public void GuildBossTimeLeftIsKeptUnlessTheReplyFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildDragonDocument doc = GameStart.Doc<XGuildDragonDocument>(XGuildDragonDocument.uuID);
				GameStart.Exchange<getguildbosstimeleftArg>(server, GuildBossTimeLeft, new getguildbosstimeleftRes { timeleft = 90u }, new RpcC2M_getguildbosstimeleft());
				Assert.True(GameStart.FramesUntil(() => doc.TimeLeft == 90u));

				// The failed reply carries timeleft 10, but TimeLeft must stay 90 from the earlier
				// success.
				GameStart.Exchange<getguildbosstimeleftArg>(server, GuildBossTimeLeft, new getguildbosstimeleftRes { errorcode = ErrorCode.ERR_FAILED, timeleft = 10u }, new RpcC2M_getguildbosstimeleft());
				GameStart.TipStaysUp("Operation failed");
				Assert.Equal(90u, doc.TimeLeft);
			}
		}

		[Fact]
		public void ResWarRoleRankReplyIsKeptUnlessItFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildMineMainDocument doc = GameStart.Doc<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
				GameStart.Exchange<ResWarRoleRankArg>(server, ResWarRoleRank, new ResWarRoleRankRes { error = ErrorCode.ERR_FAILED }, new RpcC2M_QueryResWarRoleRank());
				GameStart.TipStaysUp("Operation failed");
				Assert.Null(doc.RoleRank);

				Assert.NotNull(GameStart.Exchange<ResWarRoleRankArg>(server, ResWarRoleRank, new ResWarRoleRankRes(), new RpcC2M_QueryResWarRoleRank()));
				Assert.True(GameStart.FramesUntil(() => doc.RoleRank != null));
				// A default ResWarRoleRankRes has error ERR_SUCCESS, and the kept reply is that
				// default.
				Assert.Equal(ErrorCode.ERR_SUCCESS, doc.RoleRank.error);
			}
		}

		[Fact]
		public void ResWarAllInfoReplyIsKeptWithItsRequestUnlessItFails()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildMineBattleDocument doc = GameStart.Doc<XGuildMineBattleDocument>(XGuildMineBattleDocument.uuID);
				GameStart.Exchange<ResWarArg>(server, ResWarAllInfo, new ResWarRes { error = ErrorCode.ERR_FAILED }, new RpcC2G_ResWarAllInfoReqOne());
				GameStart.TipStaysUp("Operation failed");
				Assert.Null(doc.AllInfo);

				RpcC2G_ResWarAllInfoReqOne rpc = new RpcC2G_ResWarAllInfoReqOne();
				Assert.NotNull(GameStart.Exchange<ResWarArg>(server, ResWarAllInfo, new ResWarRes(), rpc));
				Assert.True(GameStart.FramesUntil(() => doc.AllInfo != null));
				// The document keeps the argument of the rpc whose reply it kept.
				Assert.Same(rpc.oArg, doc.AllInfoArg);
			}
		}

		[Fact]
		public void GuildBonusRepliesAreKeptOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildRedPacketDocument doc = GameStart.Doc<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID);
				// A default bonus-left reply, with no code set, must be kept.
				Assert.NotNull(GameStart.Exchange<GetGuildBonusLeftArg>(server, GuildBonusLeft, new GetGuildBonusLeftRes(), new RpcC2G_GetGuildBonusLeft()));
				Assert.True(GameStart.FramesUntil(() => doc.BonusLeft != null));

				// The send-list and send replies both use errorcode. Each failure must leave its
				// own field null.
				GameStart.Exchange<GetGuildBonusSendListArg>(server, GuildBonusSendList, new GetGuildBonusSendListRes { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_GetGuildBonusSendList());
				GameStart.TipStaysUp("Operation failed");
				Assert.Null(doc.SendList);

				GameStart.Exchange<SendGuildBonusInSendListArg>(server, SendGuildBonusInSendList, new SendGuildBonusInSendListRes { errorcode = ErrorCode.ERR_FAILED }, new RpcC2M_SendGuildBonusInSendList());
				GameStart.TipStaysUp("Operation failed");
				Assert.Null(doc.LastSend);

				RpcC2M_SendGuildBonusInSendList send = new RpcC2M_SendGuildBonusInSendList();
				GameStart.Exchange<SendGuildBonusInSendListArg>(server, SendGuildBonusInSendList, new SendGuildBonusInSendListRes(), send);
				Assert.True(GameStart.FramesUntil(() => doc.LastSend != null));
				// On success, LastSend is the sent argument itself, not the reply.
				Assert.Same(send.oArg, doc.LastSend);
			}
		}
	}
}
