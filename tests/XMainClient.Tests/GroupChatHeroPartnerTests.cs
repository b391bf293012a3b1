/*
 * Exercises group chat, hero battle and partner requests through GameStart.Exchange. Exchange
 * queues a reply under the given type, sends the rpc, and returns the argument the server
 * received, decoded as the type parameter. Each test then steps frames until the matching document
 * reflects the reply. Failure cases check that ERR_FAILED gives the generic tip and
 * ERR_INVALID_REQUEST gives a tip naming the handler. In both cases the document keeps its earlier
 * state.
 */
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class GroupChatHeroPartnerTests
	{
		/// <summary>
		/// These are the message types that each exchange queues its reply under and waits for.
		/// </summary>
		private const uint GroupChatCreate = 59293u;
		private const uint GroupChatQuit = 58833u;
		private const uint LeaderReviewList = 33836u;
		private const uint LeaderReview = 21611u;
		private const uint HeroBattleWeekReward = 63058u;
		private const uint HeroBattleGameRecord = 41057u;
		private const uint HeroBattleInfo = 65206u;
		private const uint TakePartnerChest = 42982u;
		private const uint LeavePartner = 63769u;
		private const uint CancelLeavePartner = 27794u;

		private static GroupChatDocument GroupChatDoc
		{
			// The document is looked up on every use, so each test reads its own client's
			// instance.
			get { return XDocuments.GetSpecificDocument<GroupChatDocument>(GroupChatDocument.uuID); }
		}

		private static XHeroBattleDocument HeroBattleDoc
		{
			get { return XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID); }
		}

		[Fact]
		public void GroupChatCreateAndQuitKeepTheGroupInTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GroupChatCreateS2C created = new GroupChatCreateS2C { groupchatID = 7UL };
				// A successful create reply adds the group ID it carries to the document.
				GameStart.Exchange<GroupChatCreateC2S>(server, GroupChatCreate, created, new RpcC2M_GroupChatCreate());
				Assert.True(GameStart.FramesUntil(() => GroupChatDoc.Groups.Contains(7UL)));
				// Exactly one group is kept, so the reply is not added twice.
				Assert.Single(GroupChatDoc.Groups);

				RpcC2M_GroupChatQuit quit = new RpcC2M_GroupChatQuit();
				quit.oArg.groupchatID = 7UL;
				// The returned argument carries the ID set on quit.oArg, which shows the rpc sent
				// it. The empty reply counts as success and removes group 7.
				Assert.Equal(7UL, GameStart.Exchange<GroupChatQuitC2S>(server, GroupChatQuit, new GroupChatQuitS2C(), quit).groupchatID);
				Assert.True(GameStart.FramesUntil(() => !GroupChatDoc.Groups.Contains(7UL)));
			}
		}

		[Fact]
		public void HeroBattleWeekRewardReplyLeavesThePrizeInTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GetHeroBattleWeekRewardRes res = new GetHeroBattleWeekRewardRes { getnextweekprize = true, weekprize = 3u };
				GameStart.Exchange<GetHeroBattleWeekRewardArg>(server, HeroBattleWeekReward, res, new RpcC2G_GetHeroBattleWeekReward());
				Assert.True(GameStart.FramesUntil(() => HeroBattleDoc.WeekPrize == 3u));
				// The flag from the same reply is stored too.
				Assert.True(HeroBattleDoc.GetNextWeekPrize);
			}
		}

		[Fact]
		public void PartnerChestReplyMarksTheSentChestTaken()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_TakePartnerChest take = new RpcC2G_TakePartnerChest();
				take.oArg.index = 2u;
				// The sent index comes back as 2u. The document records it as 2 in TakenChests.
				Assert.Equal(2u, GameStart.Exchange<TakePartnerChestArg>(server, TakePartnerChest, new TakePartnerChestRes(), take).index);
				Assert.True(GameStart.FramesUntil(() => XPartnerDocument.PartnerLivenessData.TakenChests.Contains(2)));
				// Only the chest that was sent is marked taken.
				Assert.Single(XPartnerDocument.PartnerLivenessData.TakenChests);
			}
		}

		[Fact]
		public void GroupChatCreateFailureOrRefusalShowsATipAndKeepsNoGroup()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// A failed reply carrying group 8 must not add that group.
				GameStart.Exchange<GroupChatCreateC2S>(server, GroupChatCreate, new GroupChatCreateS2C { errorcode = ErrorCode.ERR_FAILED, groupchatID = 8UL }, new RpcC2M_GroupChatCreate());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);

				GameStart.Exchange<GroupChatCreateC2S>(server, GroupChatCreate, new GroupChatCreateS2C { errorcode = ErrorCode.ERR_INVALID_REQUEST, groupchatID = 9UL }, new RpcC2M_GroupChatCreate());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// The refusal tip names the handler class instead of the generic text.
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_GroupChatCreate", GameStart.TipText);
				// Neither group 8 nor group 9 was kept.
				Assert.Empty(GroupChatDoc.Groups);
			}
		}

		[Fact]
		public void LeaderReviewRemovesTheApplicantOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GroupChatLeaderReviewListS2C list = new GroupChatLeaderReviewListS2C();
				list.applylist.Add(new GroupChatPlayerInfo { roleid = 1UL });
				list.applylist.Add(new GroupChatPlayerInfo { roleid = 2UL });
				GameStart.Exchange<GroupChatLeaderReviewListC2S>(server, LeaderReviewList, list, new RpcC2M_GroupChatLeaderReviewList());
				// Both applicants from the list reply are stored.
				Assert.True(GameStart.FramesUntil(() => GroupChatDoc.ReviewList.Count == 2));

				RpcC2M_GroupChatLeaderReview failed = new RpcC2M_GroupChatLeaderReview();
				failed.oArg.roleid = 1UL;
				GameStart.Exchange<GroupChatLeaderReviewC2S>(server, LeaderReview, new GroupChatLeaderReviewS2C { errorcode = ErrorCode.ERR_FAILED }, failed);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// A failed review keeps both applicants.
				Assert.Equal(2, GroupChatDoc.ReviewList.Count);

				RpcC2M_GroupChatLeaderReview review = new RpcC2M_GroupChatLeaderReview();
				review.oArg.roleid = 1UL;
				GameStart.Exchange<GroupChatLeaderReviewC2S>(server, LeaderReview, new GroupChatLeaderReviewS2C(), review);
				Assert.True(GameStart.FramesUntil(() => GroupChatDoc.ReviewList.Count == 1));
				// A successful review removes role 1, leaving role 2 at index 0.
				Assert.Equal(2UL, GroupChatDoc.ReviewList[0].roleid);
			}
		}

		[Fact]
		public void HeroBattleRepliesReachTheDocumentOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Exchange<GetHeroBattleGameRecordArg>(server, HeroBattleGameRecord, new GetHeroBattleGameRecordRes { errorcode = ErrorCode.ERR_FAILED }, new RpcC2G_GetHeroBattleGameRecord());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// After a failed reply the record list is empty, not null.
				Assert.Empty(HeroBattleDoc.BattleRecord);

				GameStart.Exchange<GetHeroBattleInfoArg>(server, HeroBattleInfo, new GetHeroBattleInfoRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }, new RpcC2G_GetHeroBattleInfo());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2G_GetHeroBattleInfo", GameStart.TipText);
				// After a refused reply the info stays null.
				Assert.Null(HeroBattleDoc.HeroBattleInfo);

				GetHeroBattleGameRecordRes record = new GetHeroBattleGameRecordRes();
				record.games.Add(new HeroBattleOneGame());
				record.games.Add(new HeroBattleOneGame());
				GameStart.Exchange<GetHeroBattleGameRecordArg>(server, HeroBattleGameRecord, record, new RpcC2G_GetHeroBattleGameRecord());
				// A successful reply stores both games.
				Assert.True(GameStart.FramesUntil(() => HeroBattleDoc.BattleRecord.Count == 2));
			}
		}

		[Fact]
		public void LeavingPartnersIsSetByLeaveAndClearedByASuccessfulCancel()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Exchange<LeavePartnerArg>(server, LeavePartner, new LeavePartnerRes(), new RpcC2M_LeavePartner());
				// An empty leave reply counts as success and sets IsLeaving.
				Assert.True(GameStart.FramesUntil(() => XPartnerDocument.Doc.IsLeaving));

				GameStart.Exchange<CancelLeavePartnerArg>(server, CancelLeavePartner, new CancelLeavePartnerRes { result = ErrorCode.ERR_FAILED }, new RpcC2M_CancelLeavePartner());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				// A failed cancel leaves IsLeaving set.
				Assert.True(XPartnerDocument.Doc.IsLeaving);

				GameStart.Exchange<CancelLeavePartnerArg>(server, CancelLeavePartner, new CancelLeavePartnerRes(), new RpcC2M_CancelLeavePartner());
				// Only a successful cancel clears IsLeaving.
				Assert.True(GameStart.FramesUntil(() => !XPartnerDocument.Doc.IsLeaving));
			}
		}
	}
}
