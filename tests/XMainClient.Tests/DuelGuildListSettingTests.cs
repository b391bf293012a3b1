/*
 * Checks that duel-panel and guild-list replies from a local GameServer end up in the right client
 * document, and that guild-setting notices change the guild hall document. The online tests queue
 * a canned reply under a message type before the client sends its request. They then wait up to
 * 5000 ms for the request frame and poll frames until the document shows the reply. The
 * guild-setting test needs no server: it builds each notice from serialized bytes and calls
 * Process on it directly.
 */
using System.IO;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DuelGuildListSettingTests
	{
		/// <summary>
		/// Message type under which the duel panel request and its canned reply are matched on the
		/// server.
		/// </summary>
		private const uint DuelReqAll = 26998u;

		/// <summary>
		/// Message type shared by every guild-list request, whatever its reason; the reply is told
		/// apart only by the reason the client sent.
		/// </summary>
		private const uint ReqGuildList = 46835u;

		/// <summary>
		/// Queues the reply first so the server has it ready when the request arrives. The returned
		/// object lets a caller inspect what was sent back.
		/// </summary>
		private static FetchGuildListRes SendGuildList(GameServer.GameServer server, FETCH_GUILD_REASON reason, ErrorCode code)
		{
			FetchGuildListRes res = new FetchGuildListRes();
			res.errorcode = code;
			// QueueReply is called before Send so the request cannot reach the server with no
			// reply waiting.
			server.QueueReply(ReqGuildList, GameStart.Bytes(res));
			RpcC2M_ReqGuildList rpc = new RpcC2M_ReqGuildList();
			rpc.oArg.reason = reason;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			return res;
		}

		[Fact]
		public void DuelPanelRequestIsSentAndItsReplyKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDuelPVPDocument doc = XDocuments.GetSpecificDocument<XDuelPVPDocument>(XDuelPVPDocument.uuID);
				server.QueueReply(DuelReqAll, GameStart.Bytes(new DuelRes()));
				doc.ReqDuePvPMainPanelInfo();
				Assert.NotNull(server.WaitFor(DuelReqAll, 5000));
				Assert.True(GameStart.FramesUntil(() => doc.MainPanelInfo != null));
			}
		}

		[Fact]
		public void RankGuildListReplyIsKeptByTheRankDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				SendGuildList(server, FETCH_GUILD_REASON.FG_CONSORTIA_RANK, ErrorCode.ERR_SUCCESS);
				GameServer.ReceivedFrame frame = server.WaitFor(ReqGuildList, 5000);
				// Decodes the frame the client really sent, which proves the reason field went
				// over the wire and was not only set locally.
				Assert.Equal(FETCH_GUILD_REASON.FG_CONSORTIA_RANK, GameStart.Message<FetchGuildListArg>(frame.Data).reason);
				Assert.True(GameStart.FramesUntil(() => XRankDocument.Doc.GuildListRes != null));
			}
		}

		[Fact]
		public void GuildListReplyBranches()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// A failed rank reply shows its error and keeps nothing.
				GameStart.HideTip();
				// The failed rank reply must raise the standard failure tip and leave GuildListRes
				// null, which the next asserts check.
				SendGuildList(server, FETCH_GUILD_REASON.FG_CONSORTIA_RANK, ErrorCode.ERR_FAILED);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XRankDocument.Doc.GuildListRes);
				// A search reply is dropped; any other reason goes to the guild list document.
				XGuildListDocument list = XDocuments.GetSpecificDocument<XGuildListDocument>(XGuildListDocument.uuID);
				SendGuildList(server, FETCH_GUILD_REASON.FG_SEARCH_GUILD, ErrorCode.ERR_SUCCESS);
				// FramesUntil returning false means the condition never became true within its
				// frame budget, so the search reply was dropped.
				Assert.False(GameStart.FramesUntil(() => list.ListRes != null));
				// Reason 0 is not named by any case here; it stands for any reason other than rank
				// or search, which the list document accepts.
				SendGuildList(server, (FETCH_GUILD_REASON)0, ErrorCode.ERR_SUCCESS);
				Assert.True(GameStart.FramesUntil(() => list.ListRes != null));
				// Still null after two successful replies, so only rank-reason replies reach the
				// rank document.
				Assert.Null(XRankDocument.Doc.GuildListRes);
			}
		}

		[Fact]
		public void GuildSettingNoticeLeavesAnnouncementAndPortrait()
		{
			GameStart.Start();
			XGuildHallDocument doc = XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID);
			GuildSettingChanged data = new GuildSettingChanged();
			data.annoucement = "hello";
			data.Icon = 3;
			PtcM2C_GuildSetingNotify ptc = new PtcM2C_GuildSetingNotify();
			// Both notice types are filled from the same serialized GuildSettingChanged, so the
			// test shows both apply the same fields.
			ptc.DeSerialize(new MemoryStream(GameStart.Bytes(data)));
			ptc.Process();
			Assert.Equal("hello", doc.Announcement);
			Assert.Equal(3, doc.Portrait);
			// Without an announcement only the portrait changes.
			data.annoucement = null;
			data.Icon = 5;
			PtcG2C_GuildSettingChangedNotify ptc2 = new PtcG2C_GuildSettingChangedNotify();
			ptc2.DeSerialize(new MemoryStream(GameStart.Bytes(data)));
			// With annoucement null, Process keeps the earlier "hello" and changes only Portrait
			// from 3 to 5.
			ptc2.Process();
			Assert.Equal("hello", doc.Announcement);
			Assert.Equal(5, doc.Portrait);
		}
	}
}
