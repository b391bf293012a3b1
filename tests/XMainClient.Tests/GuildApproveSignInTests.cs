/*
 * Drives guild approval, guild brief, sign-in and best-cards messages through a running online
 * client against a local game server. It checks which client document each reply or push ends up
 * in. Each test starts its own server in a using block, so the server is disposed when the test
 * ends, and fetches documents through GameStart.Doc by their uuID. Each request goes to
 * GameStart.Call with the reply to answer it and a condition on document state that must hold once
 * the reply is handled. Failure tests hide the tip first, so a non-null TipText can only come from
 * the reply under test.
 */
using System.Collections.Generic;
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildApproveSignInTests
	{
		[Fact]
		public void ApproveListAndApprovalRepliesStayInTheApproveDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildApproveDocument doc = GameStart.Doc<XGuildApproveDocument>(XGuildApproveDocument.uuID);
				RpcC2M_FetchGuildApp fetch = new RpcC2M_FetchGuildApp();
				// The call counts as handled once ApproveList is non-null.
				GameStart.Call(server, fetch, new FetchGAPPRes(), () => doc.ApproveList != null);
				// Sent decodes the frame the server received for this rpc type as FetchGAPPArg,
				// which proves the request actually left the client.
				Assert.NotNull(GameStart.Sent<FetchGAPPArg>(server, fetch.GetRpcType()));

				RpcC2M_GuildApprovalNew approve = new RpcC2M_GuildApprovalNew();
				GameStart.Call(server, approve, new GuildApprovalRes(), () => doc.LastApprovalRes != null);
				// Assert.Same requires the document to keep the rpc's own argument object, so the
				// kept argument is exactly what was asked.
				Assert.Same(approve.oArg, doc.LastApprovalArg);
			}
		}

		[Fact]
		public void GuildBriefGoesToTheOwnGuildOrToTheViewedGuild()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2M_AskGuildBriefInfo other = new RpcC2M_AskGuildBriefInfo();
				// A non-zero guildid asks for another guild's brief. That reply must reach the
				// view document, and the approve document's GuildBrief must stay null.
				other.oArg.guildid = 42UL;
				XGuildViewDocument view = GameStart.Doc<XGuildViewDocument>(XGuildViewDocument.uuID);
				GameStart.Call(server, other, new GuildBriefRes(), () => view.GuildBrief != null);
				Assert.Equal(42UL, GameStart.Sent<GuildBriefArg>(server, other.GetRpcType()).guildid);
				Assert.Null(GameStart.Doc<XGuildApproveDocument>(XGuildApproveDocument.uuID).GuildBrief);

				// A fresh request leaves guildid at its default. That reply is expected in both
				// the approve document and the hall document.
				GameStart.Call(server, new RpcC2M_AskGuildBriefInfo(), new GuildBriefRes(), () => GameStart.Doc<XGuildApproveDocument>(XGuildApproveDocument.uuID).GuildBrief != null);
				Assert.NotNull(GameStart.Doc<XGuildHallDocument>(XGuildHallDocument.uuID).GuildBrief);
			}
		}

		[Fact]
		public void GuildFailuresShowTheirTipAndLeaveTheDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildApproveDocument doc = GameStart.Doc<XGuildApproveDocument>(XGuildApproveDocument.uuID);
				// With the tip hidden, the TipText condition can only be met by the failed reply
				// that follows.
				GameStart.HideTip();
				GameStart.Call(server, new RpcC2M_FetchGuildApp(), new FetchGAPPRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				// ERR_FAILED must produce the generic tip text, and ApproveList must stay null.
				GameStart.Tip("Operation failed");
				Assert.Null(doc.ApproveList);

				// ERR_INVALID_REQUEST also raises a tip, but its text is not checked. The tip is
				// hidden at once so the next call again starts with no tip.
				GameStart.Call(server, new RpcC2M_GuildApprovalNew(), new GuildApprovalRes { result = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.HideTip();
				Assert.Null(doc.LastApprovalRes);

				RpcC2M_AskGuildBriefInfo other = new RpcC2M_AskGuildBriefInfo();
				other.oArg.guildid = 7UL;
				GameStart.Call(server, other, new GuildBriefRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Null(GameStart.Doc<XGuildViewDocument>(XGuildViewDocument.uuID).GuildBrief);
			}
		}

		[Fact]
		public void SignInRepliesAndTheBoxStayInTheSignInDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildSignInDocument doc = GameStart.Doc<XGuildSignInDocument>(XGuildSignInDocument.uuID);
				RpcC2M_GuildCheckinNew checkin = new RpcC2M_GuildCheckinNew();
				GameStart.Call(server, checkin, new GuildCheckinRes(), () => doc.SignInRes != null);
				Assert.NotNull(GameStart.Sent<GuildCheckinArg>(server, checkin.GetRpcType()));
				Assert.Same(checkin.oArg, doc.SignInArg);

				GameStart.Call(server, new RpcC2M_QueryGuildCheckinNew(), new QueryGuildCheckinRes(), () => doc.AllInfo != null);
				GameStart.Call(server, new RpcC2M_GetGuildCheckinRecordsNew(), new GetGuildCheckinRecordsRes(), () => doc.LogList != null);
				GameStart.Call(server, new RpcC2G_GetGuildCheckinBox(), new GetGuildCheckinBoxRes(), () => doc.FetchBoxRes != null);

				// The box notice is a push rather than a reply, carrying processbar 60 and boxmask
				// 3. The test waits for Progress to reach 60 before it reads BoxMask.
				server.Push(new PtcG2C_GuildCheckinBoxNtf().GetProtoType(), GameStart.Bytes(new GuildCheckinBoxNtf { processbar = 60u, boxmask = 3u }));
				Assert.True(GameStart.FramesUntil(() => doc.Progress == 60u));
				Assert.Equal(3u, doc.BoxMask);
			}
		}

		[Fact]
		public void SignInFailuresShowTheirTipAndLeaveTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildSignInDocument doc = GameStart.Doc<XGuildSignInDocument>(XGuildSignInDocument.uuID);
				GameStart.HideTip();
				// Sign-in replies carry their code in errorcode, while the approve and brief
				// replies above use result.
				GameStart.Call(server, new RpcC2M_GuildCheckinNew(), new GuildCheckinRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Null(doc.SignInRes);

				GameStart.Call(server, new RpcC2M_QueryGuildCheckinNew(), new QueryGuildCheckinRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				GameStart.HideTip();
				Assert.Null(doc.AllInfo);

				GameStart.Call(server, new RpcC2G_GetGuildCheckinBox(), new GetGuildCheckinBoxRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Null(doc.FetchBoxRes);
			}
		}

		// The best-cards push names its document by match_type first, then by type.
		[Fact]
		public void BestCardsGoToTheJokerKingOrTheGuildJokerMatch()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint type = new PtcM2C_GuildBestCardsNtfMs().GetProtoType();
				XJokerKingDocument king = GameStart.Doc<XJokerKingDocument>(XJokerKingDocument.uuID);
				XGuildJockerMatchDocument match = GameStart.Doc<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID);

				// match_type 1 routes these cards to the joker king document, so the match
				// document's BestRole must still be null.
				GuildBestCardsNtf kingCards = new GuildBestCardsNtf { bestrole = "King", match_type = 1u, type = 1u };
				kingCards.bestcards.AddRange(new List<uint> { 1u, 2u });
				server.Push(type, GameStart.Bytes(kingCards));
				Assert.True(GameStart.FramesUntil(() => king.BestRole == "King"));
				Assert.Equal(new List<uint> { 1u, 2u }, king.BestCards);
				Assert.Null(match.BestRole);

				// With match_type left unset, type 1 routes the cards to the guild joker match
				// document. The king's earlier BestRole must be unchanged.
				GuildBestCardsNtf matchCards = new GuildBestCardsNtf { bestrole = "Match", type = 1u };
				matchCards.bestcards.Add(9u);
				server.Push(type, GameStart.Bytes(matchCards));
				Assert.True(GameStart.FramesUntil(() => match.BestRole == "Match"));
				Assert.Equal(new List<uint> { 9u }, match.BestCards);
				Assert.Equal("King", king.BestRole);
			}
		}
	}
}
