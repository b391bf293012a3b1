/*
 * Checks the guild arena, territory, inheritance and contention buff documents against a local
 * game server. The private Exchange helper counts the frames of the rpc's type the server already
 * holds, then queues the reply and sends. It waits until one more frame of that type arrives, so
 * it also works when one test sends the same rpc several times. Tests then read document state
 * through FramesUntil. Failure cases hide the tip first and check its text. Inheritance tests
 * build their reply lists with InheritList.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildTests
	{
		// Queues the reply, sends the request and returns it as the server received it.
		private static GameServer.ReceivedFrame Exchange<TRes>(GameServer.GameServer server, Rpc rpc, TRes reply)
		{
			// Counting earlier frames of this type lets the wait below notice the new one even
			// after previous sends of the same rpc.
			int before = server.Received.FindAll(f => f.Type == rpc.GetRpcType()).Count;
			server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(reply));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == rpc.GetRpcType()).Count > before));
			// FindLast picks the newest frame of this type, which is the request just sent.
			GameServer.ReceivedFrame frame = server.Received.FindLast(f => f.Type == rpc.GetRpcType());
			// The frame must be a request, not some other kind of frame under the same type.
			Assert.Equal(GameServer.GameServer.KindRequest, frame.Kind);
			return frame;
		}

		[Fact]
		public void ArenaApplicationIsSentAndItsAcceptanceKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildArenaDocument doc = GameStart.Doc<XGuildArenaDocument>(XGuildArenaDocument.uuID);
				GameServer.ReceivedFrame frame = Exchange(server, new RpcC2M_applyguildarena(), new applyguildarenares());
				Assert.NotNull(GameStart.Message<applyguildarenaarg>(frame.Data));
				// bApplied turning true is how an accepted application shows in the document.
				Assert.True(GameStart.FramesUntil(() => doc.bApplied));
			}
		}

		[Fact]
		public void ArenaReplyErrorsShowTheirTipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildArenaDocument doc = GameStart.Doc<XGuildArenaDocument>(XGuildArenaDocument.uuID);
				GameStart.HideTip();
				Exchange(server, new RpcC2M_applyguildarena(), new applyguildarenares { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);

				GameStart.HideTip();
				// ERR_INVALID_REQUEST gives the refusal tip naming the applyguildarena handler,
				// and bApplied must still be false after both failures.
				Exchange(server, new RpcC2M_applyguildarena(), new applyguildarenares { errorcode = ErrorCode.ERR_INVALID_REQUEST });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_applyguildarena", GameStart.TipText);
				Assert.False(doc.bApplied);

				// Both integral replies go to one method name; each is kept apart, and only on success.
				GameStart.HideTip();
				Exchange(server, new RpcC2M_getintegralbattleInfo(), new getintegralbattleInfores { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Exchange(server, new RpcC2M_GetGuildIntegralInfo(), new GetGuildIntegralInfoRes());
				Assert.True(GameStart.FramesUntil(() => doc.GuildIntegralInfo != null));
				Assert.Null(doc.IntegralBattleInfo);
			}
		}

		[Fact]
		public void ArenaBattleKeepsTheRoundThatEnded()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildArenaBattleDocument doc = GameStart.Doc<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID);
				GmfOneBattleEnd end = new GmfOneBattleEnd();
				// A single battle-end push fills BattleEnd only; AllFightEnd, a separate field,
				// stays null.
				server.Push(new PtcG2C_GmfOneBattleEndNtf().GetProtoType(), GameStart.Bytes(end));
				Assert.True(GameStart.FramesUntil(() => doc.BattleEnd != null));
				Assert.Null(doc.AllFightEnd);
			}
		}

		[Fact]
		public void TerritoryChallengeRequestAndReplyAreKeptTogether()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildTerritoryDocument doc = GameStart.Doc<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
				RpcC2M_ReqGuildTerrChallInfo rpc = new RpcC2M_ReqGuildTerrChallInfo();
				GameServer.ReceivedFrame frame = Exchange(server, rpc, new ReqGuildTerrChallInfoRes());
				Assert.NotNull(GameStart.Message<ReqGuildTerrChallInfoArg>(frame.Data));
				Assert.True(GameStart.FramesUntil(() => doc.ChallInfo != null));
				Assert.Same(rpc.oArg, doc.ChallInfoArg);
			}
		}

		[Fact]
		public void ClearingAllianceDropsTheAllianceInfoOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildTerritoryDocument doc = GameStart.Doc<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
				Exchange(server, new RpcC2M_ReqGuildTerrAllianceInfo(), new ReqGuildTerrAllianceInfoRes());
				Assert.True(GameStart.FramesUntil(() => doc.AllianceInfo != null));

				GameStart.HideTip();
				Exchange(server, new RpcC2M_ClearGuildTerrAlliance(), new ClearGuildTerrAllianceRes { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// The failed clear must leave the alliance info in place.
				Assert.NotNull(doc.AllianceInfo);

				Exchange(server, new RpcC2M_ClearGuildTerrAlliance(), new ClearGuildTerrAllianceRes());
				// A successful clear sets AllianceInfo back to null.
				Assert.True(GameStart.FramesUntil(() => doc.AllianceInfo == null));
			}
		}

		/// <summary>
		/// Builds an inherit reply with one entry per id, named "role" plus the id and all at level
		/// 40. For example, InheritList(7, 8) gives role7 then role8.
		/// </summary>
		private static ReqGuildInheritInfoRes InheritList(params ulong[] roleIds)
		{
			ReqGuildInheritInfoRes res = new ReqGuildInheritInfoRes();
			foreach (ulong roleId in roleIds)
			{
				res.data.Add(new InheritData { roleId = roleId, name = "role" + roleId, lvl = 40u });
			}
			return res;
		}

		[Fact]
		public void AcceptedInheritLeavesTheListThatCameFromTheServer()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildInheritDocument doc = GameStart.Doc<XGuildInheritDocument>(XGuildInheritDocument.uuID);
				Exchange(server, new RpcC2M_ReqGuildInheritInfo(), InheritList(7UL, 8UL));
				// Entries are kept in reply order, so index 1 is role8.
				Assert.True(GameStart.FramesUntil(() => doc.InheritList.Count == 2));
				Assert.Equal("role8", doc.InheritList[1].name);

				RpcC2M_AceptGuildInherit rpc = new RpcC2M_AceptGuildInherit();
				rpc.oArg.roleId = 7UL;
				rpc.oArg.refuse = false;
				AceptGuildInheritArg sent = GameStart.Message<AceptGuildInheritArg>(Exchange(server, rpc, new AceptGuildInheritRes()).Data);
				Assert.Equal(7UL, sent.roleId);
				Assert.False(sent.refuse);
				// Accepting 7 removes that entry, which leaves only 8 at index 0.
				Assert.True(GameStart.FramesUntil(() => doc.InheritList.Count == 1));
				Assert.Equal(8UL, doc.InheritList[0].roleId);
			}
		}

		[Fact]
		public void InheritAnswersDecideWhatLeavesTheList()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildInheritDocument doc = GameStart.Doc<XGuildInheritDocument>(XGuildInheritDocument.uuID);
				Exchange(server, new RpcC2M_ReqGuildInheritInfo(), InheritList(1UL, 2UL, 3UL));
				Assert.True(GameStart.FramesUntil(() => doc.InheritList.Count == 3));

				// A refusal drops the entry whatever the reply's code.
				GameStart.HideTip();
				RpcC2M_AceptGuildInherit refuse = new RpcC2M_AceptGuildInherit();
				refuse.oArg.roleId = 1UL;
				refuse.oArg.refuse = true;
				Exchange(server, refuse, new AceptGuildInheritRes { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => doc.InheritList.Count == 2));
				// No tip is shown for a refusal, even with ERR_FAILED.
				Assert.Null(GameStart.TipText);

				// A failed acceptance keeps it and shows why.
				RpcC2M_AceptGuildInherit accept = new RpcC2M_AceptGuildInherit();
				accept.oArg.roleId = 2UL;
				// refuse keeps its default of false, so this request is an acceptance.
				Exchange(server, accept, new AceptGuildInheritRes { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Equal(2, doc.InheritList.Count);

				// A successful delete empties the whole list.
				Exchange(server, new RpcC2M_DelGuildInherit(), new DelGuildInheritRes());
				Assert.True(GameStart.FramesUntil(() => doc.InheritList.Count == 0));
			}
		}

		[Fact]
		public void UsedGuildBuffIsKeptWithItsRequest()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildResContentionBuffDocument doc = XGuildResContentionBuffDocument.Doc;
				RpcC2M_UseGuildBuff rpc = new RpcC2M_UseGuildBuff();
				GameServer.ReceivedFrame frame = Exchange(server, rpc, new UseGuildBuffRes());
				Assert.NotNull(GameStart.Message<UseGuildBuffArg>(frame.Data));
				Assert.True(GameStart.FramesUntil(() => doc.UsedGuildBuff != null));
				// UsedGuildBuff must be the sent argument itself.
				Assert.Same(rpc.oArg, doc.UsedGuildBuff);
			}
		}

		[Fact]
		public void BuffReplyErrorsShowTheirTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildResContentionBuffDocument doc = XGuildResContentionBuffDocument.Doc;
				GameStart.HideTip();
				// UseGuildBuffRes carries its code in error. The invalid request gives the refusal
				// tip with the UseGuildBuff handler name.
				Exchange(server, new RpcC2M_UseGuildBuff(), new UseGuildBuffRes { error = ErrorCode.ERR_INVALID_REQUEST });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_UseGuildBuff", GameStart.TipText);

				GameStart.HideTip();
				Exchange(server, new RpcC2M_UseGuildBuff(), new UseGuildBuffRes { error = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(doc.UsedGuildBuff);

				// The item buff handler checks nothing; the document does.
				GameStart.HideTip();
				Exchange(server, new RpcC2G_ItemBuffOp(), new ItemBuffOpRes { errorcode = ErrorCode.ERR_FAILED });
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// After the ERR_FAILED reply, PersonalBuffOperation must still be null; a default
				// reply then fills it.
				Assert.Null(doc.PersonalBuffOperation);
				Exchange(server, new RpcC2G_ItemBuffOp(), new ItemBuffOpRes());
				Assert.True(GameStart.FramesUntil(() => doc.PersonalBuffOperation != null));
			}
		}
	}
}
