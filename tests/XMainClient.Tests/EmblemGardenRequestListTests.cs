/*
 * Checks that emblem slot and garden replies are stored on their documents, that failed farmland
 * replies raise tips, that pushed abyss and banquet notices are kept, and that the request list
 * removes one entry or all of them. Most tests queue a canned reply on a local GameServer and send
 * the matching Rpc through the client network singleton. They then poll frames until the document
 * field fills in. Failure cases clear the tip first with HideTip, so a TipText that is not null
 * can only come from the reply under test. The request-list test runs offline and changes the
 * document's list directly.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EmblemGardenRequestListTests
	{
		/// <summary>
		/// Message types used as keys for QueueReply and WaitFor; each must match the Rpc type the
		/// client sends.
		/// </summary>
		private const uint BuyExtraSkillEmblemSlot = 17851u;

		private const uint GardenExpelSprite = 3250u;

		private const uint GardenSteal = 65500u;

		private const uint OpenGardenFarmland = 42589u;

		[Fact]
		public void EmblemSlottingReplyIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				BuyExtraSkillEmblemSlotRes res = new BuyExtraSkillEmblemSlotRes();
				server.QueueReply(BuyExtraSkillEmblemSlot, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_BuyExtraSkillEmblemSlot());
				Assert.NotNull(server.WaitFor(BuyExtraSkillEmblemSlot, 5000));
				Assert.True(GameStart.FramesUntil(() => XEmblemDocument.Doc.SlottingReply != null));
			}
		}

		[Fact]
		public void GardenRepliesReachThePlantDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(GardenExpelSprite, GameStart.Bytes(new GardenExpelSpriteRes()));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GardenExpelSprite());
				// No WaitFor comes first here; polling the document is enough because its field is
				// only set once the reply has been processed.
				Assert.True(GameStart.FramesUntil(() => HomePlantDocument.Doc.ExpelSpriteReply != null));

				GardenStealRes steal = new GardenStealRes();
				steal.result = ErrorCode.ERR_SUCCESS;
				server.QueueReply(GardenSteal, GameStart.Bytes(steal));
				RpcC2M_GardenSteal rpc = new RpcC2M_GardenSteal();
				// Farmland 7 is sent as the argument, and the document later reports the same
				// value as StealFarmlandID, so the id is remembered from the request.
				rpc.oArg.farmland_id = 7u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// Decodes the sent frame to prove the farmland id went over the wire unchanged.
				Assert.Equal(7u, GameStart.Message<GardenStealArg>(server.WaitFor(GardenSteal, 5000).Data).farmland_id);
				Assert.True(GameStart.FramesUntil(() => HomePlantDocument.Doc.StealReply != null));
				Assert.Equal(7u, HomePlantDocument.Doc.StealFarmlandID);
			}
		}

		[Fact]
		public void FarmlandFailuresShowTips()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				OpenGardenFarmlandRes res = new OpenGardenFarmlandRes();
				res.result = ErrorCode.ERR_FAILED;
				server.QueueReply(OpenGardenFarmland, GameStart.Bytes(res));
				RpcC2M_OPenGardenFarmland rpc = new RpcC2M_OPenGardenFarmland();
				rpc.oArg.farmland_id = 3u;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The farmland id is kept even though the open failed, so NewFarmlandID is
				// recorded from the request and does not depend on the result.
				Assert.Equal(3u, HomePlantDocument.Doc.NewFarmlandID);

				GameStart.HideTip();
				GardenStealRes steal = new GardenStealRes();
				steal.result = ErrorCode.ERR_INVALID_REQUEST;
				server.QueueReply(GardenSteal, GameStart.Bytes(steal));
				RpcC2M_GardenSteal stealRpc = new RpcC2M_GardenSteal();
				stealRpc.oArg.farmland_id = 9u;
				XSingleton<XClientNetwork>.singleton.Send(stealRpc);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// A non-generic error gives a tip naming the handler, unlike the plain "Operation
				// failed" text of ERR_FAILED.
				Assert.Contains("Process_RpcC2M_GardenSteal", GameStart.TipText);
				// The failed steal must not record farmland 9 as the stolen one.
				Assert.NotEqual(9u, HomePlantDocument.Doc.StealFarmlandID);
			}
		}

		[Fact]
		public void PushedAbyssIndexAndFeastPhaseAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				AbsPartyInfo info = new AbsPartyInfo();
				info.aby = 4;
				// Raw pushes use bare message types with no reply. Both must be handled before
				// FramesUntil sees AbyssIndex equal 4 and FeastPhase set.
				server.Push(35041u, GameStart.Bytes(info));
				server.Push(36929u, GameStart.Bytes(new GardenBanquetNtf()));
				XAbyssPartyDocument abyss = XDocuments.GetSpecificDocument<XAbyssPartyDocument>(XAbyssPartyDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => abyss.AbyssIndex == 4 && XHomeCookAndPartyDocument.Doc.FeastPhase != null));
			}
		}

		[Fact]
		public void RequestListRemovesOneOrAll()
		{
			GameStart.Start();
			XRequestDocument doc = XDocuments.GetSpecificDocument<XRequestDocument>(XRequestDocument.uuID);
			// Starts from three queued role ids so that removing the middle one shows the rest
			// keep their order.
			doc.RequestRoleIDs.AddRange(new ulong[] { 1UL, 2UL, 3UL });
			// With false, only the given id 2 is removed, leaving 1 and 3; MainInterfaceNum
			// follows the list size and drops to 2.
			doc.RemoveList(false, 2UL);
			Assert.Equal(new ulong[] { 1UL, 3UL }, doc.RequestRoleIDs);
			Assert.Equal(2, doc.MainInterfaceNum);
			// With true, the id argument is ignored and the whole list is cleared, so the count
			// goes to 0.
			doc.RemoveList(true, 0UL);
			Assert.Empty(doc.RequestRoleIDs);
			Assert.Equal(0, doc.MainInterfaceNum);
		}
	}
}
