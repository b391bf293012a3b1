/*
 * Checks the guild collect, dragon partner, prerogative, time-limited gift and voice QA documents
 * against a local game server. Some tests queue a reply under a fixed type number and trigger the
 * request themselves, while others go through GameStart.Call. Server pushes are delivered with
 * GameStart.Notify. Successful replies must land in their document field. Failed replies must show
 * a tip and leave that field null.
 */
using System.Linq;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildCollectPartnerGiftTests
	{
		[Fact]
		public void GuildCollectQueriesAndKeepsTheReceiveCounts()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildCollectDocument doc = GameStart.Doc<XGuildCollectDocument>(XGuildCollectDocument.uuID);
				GetGuildPartyReceiveInfoRes res = new GetGuildPartyReceiveInfoRes();
				res.receives.Add(2u);
				res.receives.Add(5u);
				// The reply is queued under the same type number the test then waits on.
				// QueryGetRewardCount is the document call whose request produces that frame.
				server.QueueReply(58154u, GameStart.Bytes(res));
				doc.QueryGetRewardCount();
				Assert.NotNull(server.WaitFor(58154u, 5000));
				Assert.True(GameStart.FramesUntil(() => doc.UseCounts != null));
				// The receives list is kept as an array in UseCounts, in the order it was sent: 2
				// then 5.
				Assert.Equal(new uint[] { 2u, 5u }, doc.UseCounts);
			}
		}

		[Fact]
		public void GuildCollectErrorsShowTipsAndKeepNoCounts()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XGuildCollectDocument doc = GameStart.Doc<XGuildCollectDocument>(XGuildCollectDocument.uuID);
				GetGuildPartyReceiveInfoRes res = new GetGuildPartyReceiveInfoRes();
				res.result = ErrorCode.ERR_FAILED;
				server.QueueReply(58154u, GameStart.Bytes(res));
				doc.QueryGetRewardCount();
				GameStart.Tip("Operation failed");
				// The same reply object is given a new code and queued again, so two failures are
				// checked in one test. Each call must leave UseCounts null.
				res.result = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(58154u, GameStart.Bytes(res));
				doc.QueryGetRewardCount();
				// For ERR_INVALID_REQUEST the tip is checked against the rpc's name instead of the
				// generic text.
				GameStart.Tip("RpcC2G_GetGuildPartyReceiveInfo");
				Assert.Null(doc.UseCounts);
			}
		}

		[Fact]
		public void DragonPartnerKeepsTheRoleListAndTheRecord()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonPartnerDocument doc = GameStart.Doc<XDragonPartnerDocument>(XDragonPartnerDocument.uuID);
				RpcC2G_DragonGroupRoleList list = new RpcC2G_DragonGroupRoleList();
				GameStart.Call(server, list, new DragonGroupRoleListS2C(), () => doc.RoleList != null);
				// Waiting on the role list type number confirms the request frame reached the
				// server.
				Assert.NotNull(server.WaitFor(29660u, 5000));
				Assert.Same(list.oArg, doc.RoleListArg);
				RpcC2G_DragonGroupRecord record = new RpcC2G_DragonGroupRecord();
				GameStart.Call(server, record, new DragonGroupRecordS2C(), () => doc.Record != null);
				Assert.Same(record.oArg, doc.RecordArg);
			}
		}

		[Fact]
		public void DragonPartnerRoleListErrorsShowTipsAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				XDragonPartnerDocument doc = GameStart.Doc<XDragonPartnerDocument>(XDragonPartnerDocument.uuID);
				DragonGroupRoleListS2C res = new DragonGroupRoleListS2C();
				res.errorcode = ErrorCode.ERR_FAILED;
				server.QueueReply(29660u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_DragonGroupRoleList());
				GameStart.Tip("Operation failed");
				res.errorcode = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(29660u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_DragonGroupRoleList());
				// For the refused case, the expected tip names the Process_ handler of the role
				// list rpc.
				GameStart.Tip("Process_RpcC2G_DragonGroupRoleList");
				Assert.Null(doc.RoleList);
			}
		}

		[Fact]
		public void PrerogativeKeepsTheShownSettingUntilItIsTakenAway()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XPrerogativeDocument doc = GameStart.Doc<XPrerogativeDocument>(XPrerogativeDocument.uuID);
				RpcC2G_SetPreShow rpc = new RpcC2G_SetPreShow();
				GameStart.Call(server, rpc, new SetPreShowRes(), () => doc.PreShowReply != null);
				Assert.NotNull(server.WaitFor(346u, 5000));
				Assert.Same(rpc.oArg, doc.PreShowSetting);
				// DelPreShow clears both the kept setting and the kept reply.
				GameStart.Notify(new PtcG2C_DelPreShowNtf(), new DelPreShow());
				Assert.Null(doc.PreShowSetting);
				Assert.Null(doc.PreShowReply);
			}
		}

		[Fact]
		public void TimeLimitGiftKeepsTheChestInfoAndThePushedGift()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_GetPaySpecialChestInfo rpc = new RpcC2G_GetPaySpecialChestInfo();
				GameStart.Call(server, rpc, new GetPaySpecialChestRes(), () => XTimeLimitGiftDocument.Doc.ChestInfo != null);
				Assert.NotNull(server.WaitFor(50045u, 5000));
				// A default GetPaySpecialChestRes has result ERR_SUCCESS, and that default reply
				// is the one kept.
				Assert.Equal(ErrorCode.ERR_SUCCESS, XTimeLimitGiftDocument.Doc.ChestInfo.result);
				GameStart.Notify(new PtcG2C_PaySpecial(), new PaySpecialClientData());
				Assert.NotNull(XTimeLimitGiftDocument.Doc.PaySpecialData);
			}
		}

		[Fact]
		public void TimeLimitGiftFailureShowsItsTipAndKeepsNoChestInfo()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				GetPaySpecialChestRes res = new GetPaySpecialChestRes();
				res.result = ErrorCode.ERR_FAILED;
				server.QueueReply(50045u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetPaySpecialChestInfo());
				GameStart.Tip("Operation failed");
				Assert.Null(XTimeLimitGiftDocument.Doc.ChestInfo);
			}
		}

		[Fact]
		public void VoiceQAAddsEachEnterRoomNoticeToItsList()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XVoiceQADocument doc = GameStart.Doc<XVoiceQADocument>(XVoiceQADocument.uuID);
				GameStart.Notify(new PtcM2C_QAEnterRoomNtf(), new QAEnterRoomNtf());
				GameStart.Notify(new PtcM2C_QAEnterRoomNtf(), new QAEnterRoomNtf());
				// Each enter-room notice is appended rather than replacing the last, so two
				// notices give a count of 2.
				Assert.Equal(2, doc.EnterRoomInfos.Count);
			}
		}
	}
}
