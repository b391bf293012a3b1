/*
 * Covers the mall, time-limit activity, flower, dragon guild and guild donation documents. Most
 * steps go through GameStart.Call, which is given the server, the rpc, the reply to answer with
 * and a condition to wait for. Notices go through GameStart.Notify, and tests that need no server
 * use GameStart.Start. Failed replies are checked for their tip via GameStart.Tip and for leaving
 * the document's kept reply null. An invalid request and a plain failure are told apart where the
 * document treats them differently.
 */
using System.Linq;
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class MallFlowerDonateTests
	{
		[Fact]
		public void MallQueryAndBuyKeepTheReplyAndBuyCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGameMallDocument doc = GameStart.Doc<XGameMallDocument>(XGameMallDocument.uuID);
				RpcC2G_QueryIBItem query = new RpcC2G_QueryIBItem();
				GameStart.Call(server, query, new IBQueryItemRes(), () => doc.Items != null);
				// Sent decodes the request the server received for that rpc type, proving the
				// query actually went out as an IBQueryItemReq.
				Assert.NotNull(GameStart.Sent<IBQueryItemReq>(server, query.GetRpcType()));

				// isBuying is set by hand so the test can see a successful buy reply reset it to
				// false.
				doc.isBuying = true;
				GameStart.Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes(), () => doc.LastBuy != null);
				Assert.False(doc.isBuying);

				GameStart.Notify(new PtcG2C_IBShopHasBuyNtf(), new IBShopHasBuy { goodsid = 7u, count = 2u });
				// ItemBuyCount is keyed by goods id, so goods 7 ends with the count 2 from the
				// notice.
				Assert.Equal(2u, doc.ItemBuyCount[7u]);
				GameStart.Notify(new PtcM2C_IBGiftIconNtf(), new IBGiftIcon { status = true });
				Assert.True(doc.presentStatus);
			}
		}

		[Fact]
		public void MallFailuresShowTheirTipAndDecideIsBuying()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGameMallDocument doc = GameStart.Doc<XGameMallDocument>(XGameMallDocument.uuID);
				GameStart.HideTip();
				doc.isBuying = true;
				// An invalid-request reply shows the refused tip but leaves isBuying true. The
				// plain failure that follows clears isBuying and still keeps LastBuy null.
				GameStart.Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.Tip("The request was refused");
				Assert.True(doc.isBuying);

				GameStart.Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.False(doc.isBuying);
				Assert.Null(doc.LastBuy);

				// A failed query changes nothing to wait on, so the condition only waits for the
				// server to receive it. Frames(5) then gives the reply time to be handled before
				// Items is checked to still be null.
				GameStart.Call(server, new RpcC2G_QueryIBItem(), new IBQueryItemRes { errorcode = ErrorCode.ERR_FAILED }, () => server.Received.Any(f => f.Type == new RpcC2G_QueryIBItem().GetRpcType()));
				GameStart.Frames(5);
				Assert.Null(doc.Items);
			}
		}

		[Fact]
		public void TimeLimitActivityKeepsTheChangedActivities()
		{
			// No server here: the notice is processed locally, and ChangedActivities holds the ids
			// in the order they were added, 4 then 9.
			GameStart.Start();
			MulActivityCha data = new MulActivityCha();
			data.changeInfo.Add(4u);
			data.changeInfo.Add(9u);
			GameStart.Notify(new PtcG2C_MulActivityStateChange(), data);
			Assert.Equal(new uint[] { 4u, 9u }, XTimeLimitActivityDocument.Doc.ChangedActivities);
		}

		[Fact]
		public void FlowerNoticesGoToTheirOwnMembers()
		{
			GameStart.Start();
			XFlowerReplyDocument doc = GameStart.Doc<XFlowerReplyDocument>(XFlowerReplyDocument.uuID);
			// Each flower notice fills only its own member: after the receive notice LastRain is
			// still null, and only the rain notice sets it.
			GameStart.Notify(new PtcM2C_MSReceiveFlowerNtf(), new ReceiveFlowerData());
			Assert.NotNull(doc.LastReceived);
			Assert.Null(doc.LastRain);
			GameStart.Notify(new PtcM2C_MSFlowerRainNtf(), new ReceiveFlowerData());
			Assert.NotNull(doc.LastRain);
		}

		[Fact]
		public void DragonGuildLivenessAndChestKeepTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildLivenessData data = XDragonGuildDocument.DragonGuildLivenessData;
				GameStart.HideTip();
				RpcC2G_TakeDragonGuildChest chest = new RpcC2G_TakeDragonGuildChest();
				chest.oArg.index = 3u;
				// Chest index 3 is asked for with a failing reply. The failure tip shows and 3 is
				// not added to TakenChests.
				GameStart.Call(server, chest, new TakePartnerChestRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.DoesNotContain(3u, data.TakenChests);

				// A new rpc is built for the retry. The successful reply adds 3 to TakenChests,
				// and Sent confirms the index that went out.
				chest = new RpcC2G_TakeDragonGuildChest();
				chest.oArg.index = 3u;
				GameStart.Call(server, chest, new TakePartnerChestRes(), () => data.TakenChests.Contains(3u));
				Assert.Equal(3u, GameStart.Sent<TakePartnerChestArg>(server, chest.GetRpcType()).index);

				GetPartnerLivenessRes res = new GetPartnerLivenessRes();
				// For the liveness reply the test only waits until LivenessInfo is set.
				GameStart.Call(server, new RpcC2M_GetDragonGuildLiveness(), res, () => data.LivenessInfo != null);
			}
		}

		[Fact]
		public void GuildDonateInfoAndMemberDonation()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildDonateDocument doc = XGuildDonateDocument.Doc;
				GameStart.HideTip();
				// Same pattern as the failed mall query: wait until the server has the request,
				// run five frames, then DonateInfo must still be null.
				GameStart.Call(server, new RpcC2M_GetGuildDonateInfo(), new GetGuildDonateInfoRes { result = ErrorCode.ERR_FAILED }, () => server.Received.Any(f => f.Type == new RpcC2M_GetGuildDonateInfo().GetRpcType()));
				GameStart.Frames(5);
				Assert.Null(doc.DonateInfo);
				GameStart.Call(server, new RpcC2M_GetGuildDonateInfo(), new GetGuildDonateInfoRes(), () => doc.DonateInfo != null);

				// Failures other than an invalid request reach the document, which shows them.
				GameStart.Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Null(doc.LastDonate);
				// An invalid request shows the refused tip, and LastDonate stays null through both
				// failures until the plain success reply at the end.
				GameStart.Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes { result = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.Tip("The request was refused");
				Assert.Null(doc.LastDonate);
				GameStart.Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes(), () => doc.LastDonate != null);
			}
		}
	}
}
