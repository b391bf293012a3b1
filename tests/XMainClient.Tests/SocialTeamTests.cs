/*
 * Checks the friend, blacklist, team list and voice chat sign-in paths against a fake server. Each
 * test queues a reply for a message type, sends the request, and polls frames until the friends,
 * team or chat document holds the result or an error tip shows. The properties fetch the two
 * documents fresh on each access. Some tests rely on replies coming back in the order their
 * requests go out, so a later reply shows that an earlier one was handled.
 */
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class SocialTeamTests
	{
		/// <summary>
		/// Message types used to queue replies and to wait for requests; each has to match the
		/// request it pairs with.
		/// </summary>
		private const uint AddFriend = 49311u;
		private const uint DoAddFriend = 23397u;
		private const uint AddBlackList = 265u;
		private const uint SendGift2PlatFriend = 57764u;
		private const uint QueryClientIp = 24918u;
		private const uint AudioAuthKey = 19391u;
		private const uint FetchTeamList = 49312u;

		private static XFriendsDocument Friends
		{
			get { return XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID); }
		}

		private static XTeamDocument Team
		{
			get { return XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID); }
		}

		[Fact]
		public void FriendApplicationGoesOutAndItsReplyIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(AddFriend, GameStart.Bytes(new AddFriendRes { errorcode = ErrorCode.ERR_SUCCESS }));
				RpcC2M_AddFriendNew rpc = new RpcC2M_AddFriendNew();
				rpc.oArg.friendroleid = 4242UL;
				// The request must carry the role id, and on success the document records it as
				// applied.
				GameStart.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(AddFriend, 5000);
				Assert.Equal(4242UL, GameStart.Message<AddFriendArg>(frame.Data).friendroleid);
				Assert.True(GameStart.FramesUntil(() => SocialTeamTests.Friends.AppliedRoleIDs.Contains(4242UL)));
			}
		}

		[Fact]
		public void VoiceChatSignInTakesTheClientIpThenTheAuthKey()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Clears the shared signed-in flag so the wait below only passes on this sign-in.
				XChatDocument.m_ApolloInited = false;
				// Both replies are queued first, because the reply to the ip query leads to an
				// auth key request, which takes the second reply.
				server.QueueReply(QueryClientIp, GameStart.Bytes(new QueryClientIpRes { ip = "10.1.2.3" }));
				server.QueueReply(AudioAuthKey, GameStart.Bytes(new AudioAuthKeyRes
				{
					error = ErrorCode.ERR_SUCCESS,
					szAuthKey = "key",
					dwMainSvrUrl1 = 1u,
					dwMainSvrUrl2 = 2u,
					dwSlaveSvrUrl1 = 3u,
					dwSlaveSvrUrl2 = 4u
				}));
				GameStart.Send(new RpcC2G_QueryClientIp());
				Assert.True(GameStart.FramesUntil(() => XChatDocument.m_ApolloInited));
				GameServer.ReceivedFrame frame = server.WaitFor(AudioAuthKey, 5000);
				// The auth key request carries the ip from the first reply.
				Assert.Equal("10.1.2.3", GameStart.Message<AudioAuthKeyArg>(frame.Data).ip);
				Assert.Equal("10.1.2.3", XChatDocument.m_ClientIP);
				// The key string is kept as its bytes, and the four server fields as an int table
				// in their order.
				Assert.Equal(new byte[] { (byte)'k', (byte)'e', (byte)'y' }, XChatDocument.m_ApolloKey);
				Assert.Equal(new int[] { 1, 2, 3, 4 }, XChatDocument.m_ApolloIPtable);
			}
		}

		[Fact]
		public void TeamListReplyIsKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// A successful reply sets the team list.
				server.QueueReply(FetchTeamList, GameStart.Bytes(new FetchTeamListRes { errcode = ErrorCode.ERR_SUCCESS }));
				GameStart.Send(new RpcC2M_FetchTeamListC2M());
				Assert.NotNull(server.WaitFor(FetchTeamList, 5000));
				Assert.True(GameStart.FramesUntil(() => SocialTeamTests.Team.TeamList != null));
			}
		}

		[Fact]
		public void FriendErrorsShowTheirTipAndChangeNoList()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Clears any tip so the wait below only sees the tip from this error.
				GameStart.HideTip();
				server.QueueReply(AddFriend, GameStart.Bytes(new AddFriendRes { errorcode = ErrorCode.ERR_FAILED }));
				RpcC2M_AddFriendNew add = new RpcC2M_AddFriendNew();
				add.oArg.friendroleid = 7UL;
				GameStart.Send(add);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// A failed application adds nothing to the applied list.
				Assert.Empty(SocialTeamTests.Friends.AppliedRoleIDs);

				GameStart.HideTip();
				// Even though it names a black id, a failed reply adds nothing to the block list.
				server.QueueReply(AddBlackList, GameStart.Bytes(new AddBlackListRes { errorcode = ErrorCode.ERR_FAILED, black = 8UL }));
				GameStart.Send(new RpcC2M_AddBlackListNew());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Empty(SocialTeamTests.Friends.BlockIDs);
			}
		}

		[Fact]
		public void ApplicationsAgreedBecomeFriendsAndBlockedRolesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Ignoring role 5 and agreeing to role 6 each get an empty reply; only the agreed
				// role is expected among friends.
				server.QueueReply(DoAddFriend, GameStart.Bytes(new DoAddFriendRes()));
				RpcC2M_DoAddFriendNew ignore = new RpcC2M_DoAddFriendNew();
				ignore.oArg.roleid.Add(5UL);
				ignore.oArg.op = FriendOpType.Friend_IgnoreApply;
				GameStart.Send(ignore);
				server.QueueReply(DoAddFriend, GameStart.Bytes(new DoAddFriendRes()));
				RpcC2M_DoAddFriendNew agree = new RpcC2M_DoAddFriendNew();
				agree.oArg.roleid.Add(6UL);
				agree.oArg.op = FriendOpType.Friend_AgreeApply;
				GameStart.Send(agree);
				server.QueueReply(AddBlackList, GameStart.Bytes(new AddBlackListRes { errorcode = ErrorCode.ERR_SUCCESS, black = 9UL }));
				GameStart.Send(new RpcC2M_AddBlackListNew());
				// The blacklist reply comes last, so once 9 is blocked the two earlier replies
				// were handled too.
				Assert.True(GameStart.FramesUntil(() => SocialTeamTests.Friends.BlockIDs.Contains(9UL)));
				Assert.Equal(new ulong[] { 6UL }, SocialTeamTests.Friends.FriendIDs);
			}
		}

		[Fact]
		public void InvalidRequestsAreReportedByTheHandlerAndOtherErrorsByTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// An invalid-request error is shown by the generic handler, whose tip names the
				// process class, and not by the friends document.
				server.QueueReply(SendGift2PlatFriend, GameStart.Bytes(new SendGift2PlatFriendRes { error = ErrorCode.ERR_INVALID_REQUEST }));
				GameStart.Send(new RpcC2M_SendGift2PlatFriend());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_SendGift2PlatFriend", GameStart.TipText);
				Assert.Empty(SocialTeamTests.Friends.PlatFriendGifts);

				GameStart.HideTip();
				// Other error codes go to the document, which shows the usual failure tip and
				// leaves the team list null.
				server.QueueReply(FetchTeamList, GameStart.Bytes(new FetchTeamListRes { errcode = ErrorCode.ERR_FAILED }));
				GameStart.Send(new RpcC2M_FetchTeamListC2M());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.Null(SocialTeamTests.Team.TeamList);
			}
		}

		[Fact]
		public void FailedAuthKeyReplyLeavesVoiceChatSignedOut()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Clears the flag so an earlier sign-in cannot pass the final check.
				XChatDocument.m_ApolloInited = false;
				server.QueueReply(AudioAuthKey, GameStart.Bytes(new AudioAuthKeyRes { error = ErrorCode.ERR_FAILED, szAuthKey = "no" }));
				GameStart.Send(new RpcC2A_AudioAuthKey());
				// The next reply comes after it on the same connection, so once it is seen the failed one was handled.
				server.QueueReply(QueryClientIp, GameStart.Bytes(new QueryClientIpRes { ip = "after" }));
				GameStart.Send(new RpcC2G_QueryClientIp());
				Assert.True(GameStart.FramesUntil(() => XChatDocument.m_ClientIP == "after"));
				Assert.False(XChatDocument.m_ApolloInited);
			}
		}
	}
}
