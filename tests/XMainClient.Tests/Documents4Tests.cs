using System;
using System.IO;
using System.Linq;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class Documents4Tests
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

		// The message is read from its bytes and processed, as the network does with a notification.
		private static void Push<T>(Protocol ptc, T data)
		{
			ptc.DeSerialize(new MemoryStream(GameStart.Bytes(data)));
			ptc.Process();
		}

		private static void Tip(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Contains(text, GameStart.TipText);
			GameStart.HideTip();
		}

		[Fact]
		public void MallQueryAndBuyKeepTheReplyAndBuyCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGameMallDocument doc = Doc<XGameMallDocument>(XGameMallDocument.uuID);
				RpcC2G_QueryIBItem query = new RpcC2G_QueryIBItem();
				Call(server, query, new IBQueryItemRes(), () => doc.Items != null);
				Assert.NotNull(Sent<IBQueryItemReq>(server, query.GetRpcType()));

				doc.isBuying = true;
				Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes(), () => doc.LastBuy != null);
				Assert.False(doc.isBuying);

				Push(new PtcG2C_IBShopHasBuyNtf(), new IBShopHasBuy { goodsid = 7u, count = 2u });
				Assert.Equal(2u, doc.ItemBuyCount[7u]);
				Push(new PtcM2C_IBGiftIconNtf(), new IBGiftIcon { status = true });
				Assert.True(doc.presentStatus);
			}
		}

		[Fact]
		public void MallFailuresShowTheirTipAndDecideIsBuying()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGameMallDocument doc = Doc<XGameMallDocument>(XGameMallDocument.uuID);
				GameStart.HideTip();
				doc.isBuying = true;
				Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				Tip("The request was refused");
				Assert.True(doc.isBuying);

				Call(server, new RpcC2G_BuyIBItem(), new IBBuyItemRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Tip("Operation failed");
				Assert.False(doc.isBuying);
				Assert.Null(doc.LastBuy);

				Call(server, new RpcC2G_QueryIBItem(), new IBQueryItemRes { errorcode = ErrorCode.ERR_FAILED }, () => server.Received.Any(f => f.Type == new RpcC2G_QueryIBItem().GetRpcType()));
				GameStart.Frames(5);
				Assert.Null(doc.Items);
			}
		}

		[Fact]
		public void TimeLimitActivityKeepsTheChangedActivities()
		{
			GameStart.Start();
			MulActivityCha data = new MulActivityCha();
			data.changeInfo.Add(4u);
			data.changeInfo.Add(9u);
			Push(new PtcG2C_MulActivityStateChange(), data);
			Assert.Equal(new uint[] { 4u, 9u }, XTimeLimitActivityDocument.Doc.ChangedActivities);
		}

		[Fact]
		public void FlowerNoticesGoToTheirOwnMembers()
		{
			GameStart.Start();
			XFlowerReplyDocument doc = Doc<XFlowerReplyDocument>(XFlowerReplyDocument.uuID);
			Push(new PtcM2C_MSReceiveFlowerNtf(), new ReceiveFlowerData());
			Assert.NotNull(doc.LastReceived);
			Assert.Null(doc.LastRain);
			Push(new PtcM2C_MSFlowerRainNtf(), new ReceiveFlowerData());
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
				Call(server, chest, new TakePartnerChestRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Tip("Operation failed");
				Assert.DoesNotContain(3u, data.TakenChests);

				chest = new RpcC2G_TakeDragonGuildChest();
				chest.oArg.index = 3u;
				Call(server, chest, new TakePartnerChestRes(), () => data.TakenChests.Contains(3u));
				Assert.Equal(3u, Sent<TakePartnerChestArg>(server, chest.GetRpcType()).index);

				GetPartnerLivenessRes res = new GetPartnerLivenessRes();
				Call(server, new RpcC2M_GetDragonGuildLiveness(), res, () => data.LivenessInfo != null);
			}
		}

		[Fact]
		public void GuildDonateInfoAndMemberDonation()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildDonateDocument doc = XGuildDonateDocument.Doc;
				GameStart.HideTip();
				Call(server, new RpcC2M_GetGuildDonateInfo(), new GetGuildDonateInfoRes { result = ErrorCode.ERR_FAILED }, () => server.Received.Any(f => f.Type == new RpcC2M_GetGuildDonateInfo().GetRpcType()));
				GameStart.Frames(5);
				Assert.Null(doc.DonateInfo);
				Call(server, new RpcC2M_GetGuildDonateInfo(), new GetGuildDonateInfoRes(), () => doc.DonateInfo != null);

				// Failures other than an invalid request reach the document, which shows them.
				Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				Tip("Operation failed");
				Assert.Null(doc.LastDonate);
				Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes { result = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				Tip("The request was refused");
				Assert.Null(doc.LastDonate);
				Call(server, new RpcC2M_DonateMemberItem(), new DonateMemberItemRes(), () => doc.LastDonate != null);
			}
		}
	}
}
