/*
 * Checks the create-or-join flows of the guild list and dragon guild list documents. Each test
 * queues the reply under a fixed rpc type number and sends the request through the client network
 * singleton. It then reads back the frame the server received to check the iscreate flag. The
 * reply must land in CreateRes or ApplyRes according to that flag. Failed replies show a tip and
 * fill neither field.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildCreateJoinTests
	{
		/// <summary>
		/// Rpc type number used both to queue the reply and to wait for the request frame; the
		/// dragon guild constant below is used the same way.
		/// </summary>
		private const uint CreateOrEnterGuild = 13871u;

		private const uint CreateOrJoinDragonGuild = 8623u;

		/// <summary>
		/// Fetched fresh on each read, so every assert sees the document the client currently
		/// holds.
		/// </summary>
		private static XGuildListDocument GuildListDoc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XGuildListDocument>(XGuildListDocument.uuID);
			}
		}

		[Fact]
		public void GuildCreateSendsItsFlagAndKeepsTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(CreateOrEnterGuild, GameStart.Bytes(new CreateOrJoinGuildRes { result = ErrorCode.ERR_SUCCESS }));
				RpcC2M_CreateOrEnterGuild rpc = new RpcC2M_CreateOrEnterGuild();
				// With iscreate true, the request is a creation: the reply goes to CreateRes and
				// ApplyRes stays null.
				rpc.oArg.iscreate = true;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(CreateOrEnterGuild, 5000);
				Assert.True(GameStart.Message<CreateOrJoinGuild>(frame.Data).iscreate);
				Assert.True(GameStart.FramesUntil(() => GuildListDoc.CreateRes != null));
				Assert.Null(GuildListDoc.ApplyRes);
			}
		}

		[Fact]
		public void DragonGuildApplyKeepsTheReplyAndFailuresShowTheirTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(CreateOrJoinDragonGuild, GameStart.Bytes(new CreateOrJoinDragonGuildRes { result = ErrorCode.ERR_SUCCESS }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_CreateOrJoinDragonGuild());
				GameServer.ReceivedFrame frame = server.WaitFor(CreateOrJoinDragonGuild, 5000);
				// A fresh dragon guild request leaves iscreate false, so its reply is filed as an
				// application in ApplyRes.
				Assert.False(GameStart.Message<CreateOrJoinDragonGuildArg>(frame.Data).iscreate);
				Assert.True(GameStart.FramesUntil(() => XDragonGuildListDocument.Doc.ApplyRes != null));
				Assert.Null(XDragonGuildListDocument.Doc.CreateRes);

				GameStart.HideTip();
				server.QueueReply(CreateOrJoinDragonGuild, GameStart.Bytes(new CreateOrJoinDragonGuildRes { result = ErrorCode.ERR_FAILED }));
				RpcC2M_CreateOrJoinDragonGuild create = new RpcC2M_CreateOrJoinDragonGuild();
				// A failed creation must show the generic tip and leave CreateRes null.
				create.oArg.iscreate = true;
				XSingleton<XClientNetwork>.singleton.Send(create);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(XDragonGuildListDocument.Doc.CreateRes);
			}
		}

		[Fact]
		public void GuildFailedOrInvalidRepliesShowATipAndKeepNothing()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				server.QueueReply(CreateOrEnterGuild, GameStart.Bytes(new CreateOrJoinGuildRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_CreateOrEnterGuild());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(GuildListDoc.ApplyRes);

				GameStart.HideTip();
				// ERR_INVALID_REQUEST also shows a tip, whose text is not checked, and ApplyRes
				// must stay null.
				server.QueueReply(CreateOrEnterGuild, GameStart.Bytes(new CreateOrJoinGuildRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_CreateOrEnterGuild());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Null(GuildListDoc.ApplyRes);
			}
		}
	}
}
