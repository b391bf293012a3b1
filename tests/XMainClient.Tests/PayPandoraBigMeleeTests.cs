/*
 * Covers payment verification, Pandora lottery and big melee rank handlers against the test
 * server. Two helpers read the server's log of received frames: Frames filters it by type, and
 * WaitForCount polls it with real sleeps instead of advancing frames. Most tests queue a reply,
 * trigger the request, then advance frames until the document or dialog reflects the reply. The
 * rank tests also check that a reply reaches only the document whose requested count matches.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class PayPandoraBigMeleeTests
	{
		private static List<GameServer.ReceivedFrame> Frames(GameServer.GameServer server, uint type)
		{
			// Returns a new list on each call, so counts taken at different times can differ as
			// frames keep arriving.
			return server.Received.FindAll(f => f.Type == type);
		}

		private static bool WaitForCount(GameServer.GameServer server, uint type, int count)
		{
			// Polls at most 500 times with 10 ms sleeps, about 5 seconds, and stops early once
			// enough frames of the type are logged. The final count decides the result, so a frame
			// arriving during the last sleep still counts.
			for (int i = 0; i < 500 && Frames(server, type).Count < count; i++)
			{
				System.Threading.Thread.Sleep(10);
			}
			return Frames(server, type).Count >= count;
		}

		[Fact]
		public void UnpaidPaymentSendsNoVerifyAndAnInvalidNoticeSendsTheParametersAgain()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint verify = new RpcC2M_PayVerify().GetRpcType();
				uint parameters = new PtcC2M_PayParameterInfoNtf().GetProtoType();
				// Without the platform answering paid, the recharge stores no pending verification
				// and sends no verify request.
				XRechargeDocument.singleton.SDKRecharge(30, "gift_30", PayParamType.PAY_PARAM_LIST);
				Assert.Null(XRechargeDocument.singleton.PendingPayVerify);
				// An empty invalid-parameters notice makes the client send its payment parameters
				// again, with the product id, price and type from the recharge call.
				server.Push(new PtcM2C_PayParameterInfoInvalidNtf().GetProtoType(), new byte[0]);
				Assert.True(GameStart.FramesUntil(() => Frames(server, parameters).Count == 1));
				PayParameterInfo sent = GameStart.Message<PayParameterInfo>(Frames(server, parameters)[0].Data);
				Assert.Equal("gift_30", sent.paramID);
				Assert.Equal(30, sent.price);
				Assert.Equal(PayParamType.PAY_PARAM_LIST, sent.type);
				Assert.Empty(Frames(server, verify));
			}
		}

		[Fact]
		public void PaidPaymentIsVerifiedResentOnTimeoutAndSettledByTheReply()
		{
			PlatformSDK.XPlatform platform = XSingleton<XUpdater.XUpdater>.singleton.XPlatform;
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint verify = new RpcC2M_PayVerify().GetRpcType();
				// Makes the platform report the payment as paid only during SDKRecharge. The
				// finally resets it so later tests are unaffected even if the call throws.
				platform.AnswerPaid = true;
				try
				{
					XRechargeDocument.singleton.SDKRecharge(60, "gift_60", PayParamType.PAY_PARAM_LIST);
				}
				finally
				{
					platform.AnswerPaid = false;
				}
				Assert.True(WaitForCount(server, verify, 1));
				Assert.Equal("gift_60", GameStart.Message<PayVerifyArg>(Frames(server, verify)[0].Data).paramID);
				// Letting the RPC time out makes the client resend the verify request with the
				// same product and price. The pending verification stays until it is answered.
				GameStart.Frames((int)(XClientNetwork.RpcTimeout / GameStart.FrameTime) + 1);
				Assert.True(WaitForCount(server, verify, 2));
				PayVerifyArg resent = GameStart.Message<PayVerifyArg>(Frames(server, verify)[1].Data);
				Assert.Equal("gift_60", resent.paramID);
				Assert.Equal(60, resent.price);
				Assert.NotNull(XRechargeDocument.singleton.PendingPayVerify);
				// Answering the resent request, the second logged verify frame, clears the pending
				// verification.
				server.ReplyTo(Frames(server, verify)[1], GameStart.Bytes(new PayVerifyRes()));
				Assert.True(GameStart.FramesUntil(() => XRechargeDocument.singleton.PendingPayVerify == null));
			}
		}

		[Fact]
		public void PandoraDrawKeepsItsItems()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				PandoraDocument doc = XDocuments.GetSpecificDocument<PandoraDocument>(PandoraDocument.uuID);
				uint type = new RpcC2G_PandoraLottery().GetRpcType();
				// A successful reply with one item of id 101 and count 3, which the document is
				// expected to keep in LotteryResult.
				PandoraLotteryRes res = new PandoraLotteryRes { errorcode = ErrorCode.ERR_SUCCESS };
				res.items.Add(new ItemBrief { itemID = 101u, itemCount = 3u });
				server.QueueReply(type, GameStart.Bytes(res));
				doc.ReqPandoraLottery(101u, 1u);
				GameServer.ReceivedFrame frame = server.WaitFor(type, 5000);
				Assert.Equal(101u, GameStart.Message<PandoraLotteryArg>(frame.Data).PandoraID);
				Assert.Equal(1u, GameStart.Message<PandoraLotteryArg>(frame.Data).FireID);
				Assert.True(GameStart.FramesUntil(() => doc.LotteryResult.Count == 1));
				Assert.Equal(101u, doc.LotteryResult[0].itemID);
				Assert.Equal(3u, doc.LotteryResult[0].itemCount);
			}
		}

		[Fact]
		public void PandoraErrorsShowTheMissingItemOrATip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				PandoraDocument doc = XDocuments.GetSpecificDocument<PandoraDocument>(PandoraDocument.uuID);
				ItemAccessDlg access = DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton;
				// Hidden first, so each wait on IsVisible only passes once an error reply opens
				// the dialog again.
				access.SetVisible(false, true);
				uint type = new RpcC2G_PandoraLottery().GetRpcType();
				// A lack of heart opens the item access dialog for one item, and a lack of fire
				// for another. The plain failure and invalid request codes show tips instead, and
				// none of the four fills LotteryResult.
				server.QueueReply(type, GameStart.Bytes(new PandoraLotteryRes { errorcode = ErrorCode.ERR_PANDORA_LACKOF_HEART }));
				doc.ReqPandoraLottery(101u, 1u);
				Assert.True(GameStart.FramesUntil(() => access.IsVisible()));
				Assert.Equal("Healing Potion", access.uiBehaviour.m_Name.GetText());
				access.SetVisible(false, true);
				server.QueueReply(type, GameStart.Bytes(new PandoraLotteryRes { errorcode = ErrorCode.ERR_PANDORA_LACKOF_FIRE }));
				doc.ReqPandoraLottery(101u, 1u);
				Assert.True(GameStart.FramesUntil(() => access.IsVisible()));
				Assert.Equal("Coin", access.uiBehaviour.m_Name.GetText());
				access.SetVisible(false, true);
				GameStart.HideTip();
				server.QueueReply(type, GameStart.Bytes(new PandoraLotteryRes { errorcode = ErrorCode.ERR_FAILED }));
				doc.ReqPandoraLottery(101u, 1u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				GameStart.HideTip();
				server.QueueReply(type, GameStart.Bytes(new PandoraLotteryRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }));
				doc.ReqPandoraLottery(101u, 1u);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2G_PandoraLottery", GameStart.TipText);
				Assert.Empty(doc.LotteryResult);
			}
		}

		/// <summary>
		/// Builds a rank reply with one row for the given role id, so the caller decides whether
		/// the row is the player's own.
		/// </summary>
		private static QueryMayhemRankRes RankReply(ulong roleID)
		{
			QueryMayhemRankRes res = new QueryMayhemRankRes();
			res.ranklist.Add(new MayhemRankInfo { roleid = roleID, point = 900u, name = "Ann", svrname = "S1", pro = 2u, killcount = 7u });
			return res;
		}

		[Fact]
		public void BigMeleeRankGoesToTheDocumentThatAskedForItsCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XBigMeleeBattleDocument battle = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
				XBigMeleeEntranceDocument entrance = XDocuments.GetSpecificDocument<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
				uint type = new RpcC2M_QueryBigMeleeRank().GetRpcType();
				server.QueueReply(type, GameStart.Bytes(RankReply(77UL)));
				entrance.ReqRankData();
				// The entrance document asks for MAX_RANK rows, and its reply fills only the
				// entrance board.
				Assert.Equal(XBigMeleeEntranceDocument.MAX_RANK, GameStart.Message<QueryMayhemRankArg>(server.WaitFor(type, 5000).Data).count);
				Assert.True(GameStart.FramesUntil(() => entrance.RankList.rankList.Count == 1));
				XBigMeleeRankInfo row = (XBigMeleeRankInfo)entrance.RankList.rankList[0];
				// The row's value is the reply's point widened to ulong, and its kill count comes
				// from killcount.
				Assert.Equal(new object[] { 900UL, "S1", 7u }, new object[] { row.value, row.serverName, row.kill });
				// With a row that is not the player's, myRankInfo keeps INVALID_RANK.
				Assert.Equal(XRankDocument.INVALID_RANK, entrance.RankList.myRankInfo.rank);
				Assert.Empty(battle.RankList.rankList);
				ulong me = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
				// A row with the player's own role id makes the battle board's own rank point to
				// that same row object.
				server.QueueReply(type, GameStart.Bytes(RankReply(me)));
				battle.ReqRankData();
				Assert.True(GameStart.FramesUntil(() => battle.RankList.rankList.Count == 1));
				Assert.Equal(XBigMeleeBattleDocument.BATTLE_SHOW_RANK, GameStart.Sent<QueryMayhemRankArg>(server, type).count);
				Assert.Same(battle.RankList.rankList[0], battle.RankList.myRankInfo);
			}
		}

		[Fact]
		public void BigMeleeRankOfAnotherCountThanEitherScreenAsksOrAnInvalidRequestFillsNoBoard()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XBigMeleeBattleDocument battle = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
				XBigMeleeEntranceDocument entrance = XDocuments.GetSpecificDocument<XBigMeleeEntranceDocument>(XBigMeleeEntranceDocument.uuID);
				uint type = new RpcC2M_QueryBigMeleeRank().GetRpcType();
				RpcC2M_QueryBigMeleeRank other = new RpcC2M_QueryBigMeleeRank();
				// MAX_RANK + 1 is a count that neither the entrance document (MAX_RANK) nor the
				// battle document asks for, so both drop its reply.
				other.oArg.count = XBigMeleeEntranceDocument.MAX_RANK + 1u;
				server.QueueReply(type, GameStart.Bytes(RankReply(1UL)));
				GameStart.Send(other);
				// Replies come in order: once the entrance board has the second, the first was dropped.
				server.QueueReply(type, GameStart.Bytes(RankReply(2UL)));
				entrance.ReqRankData();
				Assert.True(GameStart.FramesUntil(() => entrance.RankList.rankList.Count == 1));
				Assert.Equal(2UL, entrance.RankList.rankList[0].id);
				Assert.Empty(battle.RankList.rankList);
				GameStart.HideTip();
				// Processing an RPC that got no reply shows the generic failure tip.
				new RpcC2M_QueryBigMeleeRank().Process();
				GameStart.TipIs("Operation failed");
				// The rank reply carries its code in err. An invalid request shows the refused tip
				// naming the handler and leaves the battle board empty.
				server.QueueReply(type, GameStart.Bytes(new QueryMayhemRankRes { err = ErrorCode.ERR_INVALID_REQUEST }));
				battle.ReqRankData();
				GameStart.TipIs("The request was refused: XMainClient.Process_RpcC2M_QueryBigMeleeRank");
				Assert.Empty(battle.RankList.rankList);
			}
		}

		[Fact]
		public void RequestsWithoutAHandlerReachTheServer()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Rpc[] rpcs = { new RpcC2G_ForgeEquip(), new RpcC2M_GetChatItem(), new RpcC2G_GetLuckToyData(), new RpcC2M_CheckRoleBeforePay() };
				foreach (Rpc rpc in rpcs)
				{
					XSingleton<XClientNetwork>.singleton.Send(rpc);
					Assert.NotNull(server.WaitFor(rpc.GetRpcType(), 5000));
				}
			}
		}
	}
}
