/*
 * Check card atlas, battle field, designation, cross guild battle and level replies through
 * GameStart.Call. Each call is given the rpc, the reply and a condition that marks the reply as
 * handled. Successful replies must land in the document, while failed ones only show the tip text
 * of their error code and leave the document as it was. GameStart.Sent reads back the argument the
 * server received for an rpc type, which ties each stored value to what was sent.
 */
using System.Linq;
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class CardAtlasDesignationTests
	{
		[Fact]
		public void CardUpStarAndActivateKeepTheGroupsStarAndActivation()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCardCollectDocument doc = GameStart.Doc<XCardCollectDocument>(XCardCollectDocument.uuID);
				RpcC2G_AtlasUpStar up = new RpcC2G_AtlasUpStar();
				up.oArg.groupid = 3u;
				// Group 3 is the key from the argument and star 2 comes from the reply, so the
				// stored pair joins both.
				GameStart.Call(server, up, new AtlasUpStarRes { star = 2u }, () => doc.GroupStar.ContainsKey(3));
				Assert.Equal(3u, GameStart.Sent<AtlasUpStarArg>(server, up.GetRpcType()).groupid);
				Assert.Equal(2, doc.GroupStar[3]);

				RpcC2G_ActivatAtlas active = new RpcC2G_ActivatAtlas();
				active.oArg.groupid = 5u;
				GameStart.Call(server, active, new ActivatAtlasRes(), () => doc.ActivatedGroups.Contains(5u));
			}
		}

		[Fact]
		public void CardFailuresShowTheirTipAndLeaveTheDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCardCollectDocument doc = GameStart.Doc<XCardCollectDocument>(XCardCollectDocument.uuID);
				// The tip is hidden before a failing call, so the TipText != null condition waits
				// for this reply's tip and not a leftover one.
				GameStart.HideTip();
				RpcC2G_AtlasUpStar up = new RpcC2G_AtlasUpStar();
				up.oArg.groupid = 3u;
				GameStart.Call(server, up, new AtlasUpStarRes { errorcode = ErrorCode.ERR_FAILED, star = 4u }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				// The reply's star 4 for group 3 is dropped together with the error.
				Assert.False(doc.GroupStar.ContainsKey(3));

				// An invalid request error for an rpc with no group set also leaves the star table
				// empty.
				GameStart.Call(server, new RpcC2G_AtlasUpStar(), new AtlasUpStarRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }, () => GameStart.TipText != null);
				Assert.Empty(doc.GroupStar);
				GameStart.HideTip();

				GameStart.Call(server, new RpcC2G_breakAtlas(), new breakAtlasRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				// LastBreakRes stays null after the failure, and the same rpc with a default,
				// successful reply then fills it; auto break follows the same pattern.
				Assert.Null(doc.LastBreakRes);
				GameStart.Call(server, new RpcC2G_breakAtlas(), new breakAtlasRes(), () => doc.LastBreakRes != null);
				GameStart.Call(server, new RpcC2G_AutoBreakAtlas(), new AutoBreakAtlasRes { errorcode = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Null(doc.LastAutoBreakRes);
				GameStart.Call(server, new RpcC2G_AutoBreakAtlas(), new AutoBreakAtlasRes(), () => doc.LastAutoBreakRes != null);
			}
		}

		[Fact]
		public void BattleFieldRankAndMatchupRepliesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XBattleFieldBattleDocument doc = XBattleFieldBattleDocument.Doc;
				RpcC2G_BattleFieldRankReq rank = new RpcC2G_BattleFieldRankReq();
				GameStart.Call(server, rank, new BattleFieldRankRes(), () => doc.RankData != null);
				Assert.NotNull(GameStart.Sent<BattleFieldRankArg>(server, rank.GetRpcType()));
				// The document keeps the rank rpc's argument object itself as RankArg.
				Assert.Same(rank.oArg, doc.RankArg);

				RpcC2G_BattleFieldRoleAgainstReq against = new RpcC2G_BattleFieldRoleAgainstReq();
				GameStart.Call(server, against, new BattleFieldRoleAgainst(), () => doc.BattleInfo != null);
				Assert.Same(against.oRes, doc.BattleInfo);
			}
		}

		[Fact]
		public void DesignationReplyKeepsBothTitlesTheMaximumAndTheRedPoints()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDesignationDocument doc = GameStart.Doc<XDesignationDocument>(XDesignationDocument.uuID);
				GetDesignationRes res = new GetDesignationRes { maxPPT = 6u, coverDesignationID = 11u, abilityDesignationID = 12u, name = "Hero" };
				res.dataList.Add(2u);
				RpcC2G_GetDesignationReq get = new RpcC2G_GetDesignationReq();
				// Waiting on MaxAbilityDesNum, which is set from maxPPT 6, makes sure the whole
				// reply was handled before the other fields are read.
				GameStart.Call(server, get, res, () => doc.MaxAbilityDesNum == 6u);
				Assert.NotNull(GameStart.Sent<GetDesignationReq>(server, get.GetRpcType()));
				// The single name in the reply is used for both the cover title 11 and the ability
				// title 12.
				Assert.Equal(new object[] { 11u, "Hero", 12u, "Hero" }, new object[] { doc.CoverDesignationID, doc.CoverDesignationName, doc.AbilityDesignationID, doc.AbilityDesignationName });
				// TabRedPoint mirrors the reply's dataList.
				Assert.Equal(new[] { 2u }, doc.TabRedPoint);
			}
		}

		[Fact]
		public void DesignationSetClassifyAndAchievementsFollowTheirResult()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDesignationDocument doc = GameStart.Doc<XDesignationDocument>(XDesignationDocument.uuID);
				GameStart.HideTip();
				RpcC2G_SetDesignationReq set = new RpcC2G_SetDesignationReq();
				set.oArg.type = (uint)BansheeDesignationType.BDT_ABILITY;
				set.oArg.designationID = 21u;
				// The failed set leaves the ability title at 0, even though the argument asked for
				// 21.
				GameStart.Call(server, set, new SetDesignationRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				Assert.Equal(0u, doc.AbilityDesignationID);

				SetDesignationRes ok = new SetDesignationRes { name = "Brave" };
				ok.dataList.Add(3u);
				set = new RpcC2G_SetDesignationReq();
				set.oArg.type = (uint)BansheeDesignationType.BDT_ABILITY;
				set.oArg.designationID = 21u;
				// The retry sends id 21 again. On success the id comes from the argument, while
				// the name and the red points come from the reply.
				GameStart.Call(server, set, ok, () => doc.AbilityDesignationID == 21u);
				Assert.Equal(21u, GameStart.Sent<SetDesignationReq>(server, set.GetRpcType()).designationID);
				Assert.Equal("Brave", doc.AbilityDesignationName);
				Assert.Equal(new[] { 3u }, doc.TabRedPoint);

				// Type 2 fills slot 1.
				GetClassifyDesignationRes list = new GetClassifyDesignationRes();
				list.dataList.AddRange(new[] { 31u, 32u });
				RpcC2G_GetClassifyDesignationReq classify = new RpcC2G_GetClassifyDesignationReq();
				classify.oArg.type = 2u;
				GameStart.Call(server, classify, list, () => doc.DesignationList.ContainsKey(1));
				// The reply's list is stored under the slot in its original order.
				Assert.Equal(new[] { 31u, 32u }, doc.DesignationList[1]);

				GetGoogleAchieveListRes failed = new GetGoogleAchieveListRes { result = ErrorCode.ERR_FAILED };
				failed.achieveids.Add("lost");
				GetGoogleAchieveListRes done = new GetGoogleAchieveListRes();
				done.achieveids.AddRange(new[] { "a1", "a2" });
				// A failed list must not change the document, so this wait is on the server having
				// received a frame of a given type rather than on the document. The count of 2
				// afterwards shows that "lost" was never added.
				GameStart.Call(server, new RpcC2G_GetGoogleAchieveList(), failed, () => server.Received.Any(f => f.Type == 0x7fedu));
				GameStart.Call(server, new RpcC2G_GetGoogleAchieveList(), done, () => doc.CompletedGoogleAchieves.Count == 2);
				Assert.Equal(new[] { "a1", "a2" }, doc.CompletedGoogleAchieves);
			}
		}

		[Fact]
		public void CrossGuildBattleDataAndOperationRepliesAreKept()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCrossGVGDocument doc = GameStart.Doc<XCrossGVGDocument>(XCrossGVGDocument.uuID);
				RpcC2M_GetCrossGvgData data = new RpcC2M_GetCrossGvgData();
				GameStart.Call(server, data, new GetCrossGvgDataRes(), () => doc.CrossGVGData != null);
				Assert.NotNull(GameStart.Sent<GetCrossGvgDataArg>(server, data.GetRpcType()));

				RpcC2M_CrossGvgOper oper = new RpcC2M_CrossGvgOper();
				GameStart.Call(server, oper, new CrossGvgOperRes(), () => doc.LastOperRes != null);
				// The document keeps the operation argument object that was sent.
				Assert.Same(oper.oArg, doc.LastOperArg);
			}
		}

		[Fact]
		public void LevelResetAndChestKeepTheirGroupAndSceneOnlyOnSuccess()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XLevelDocument doc = GameStart.Doc<XLevelDocument>(XLevelDocument.uuID);
				GameStart.HideTip();
				RpcC2G_StageCountReset reset = new RpcC2G_StageCountReset();
				reset.oArg.groupid = 4u;
				GameStart.Call(server, reset, new StageCountResetRes { result = ErrorCode.ERR_FAILED }, () => GameStart.TipText != null);
				GameStart.Tip("Operation failed");
				// A failed reset leaves ResetGroups empty; group 4 is added only by the successful
				// retry.
				Assert.Empty(doc.ResetGroups);
				reset = new RpcC2G_StageCountReset();
				reset.oArg.groupid = 4u;
				GameStart.Call(server, reset, new StageCountResetRes(), () => doc.ResetGroups.Contains(4u));
				Assert.Equal(4u, GameStart.Sent<StageCountResetArg>(server, reset.GetRpcType()).groupid);

				RpcC2G_OpenSceneChest chest = new RpcC2G_OpenSceneChest();
				chest.oArg.sceneID = 7u;
				// There is nothing in the document to watch, so the failed chest call waits until
				// the server has received exactly one chest rpc.
				GameStart.Call(server, chest, new OpenSceneChestRes { result = ErrorCode.ERR_FAILED }, () => server.Received.Count(f => f.Type == chest.GetRpcType()) == 1);
				chest = new RpcC2G_OpenSceneChest();
				chest.oArg.sceneID = 8u;
				GameStart.Call(server, chest, new OpenSceneChestRes(), () => doc.FetchedSceneChests.Contains(8u));
				// Only scene 8 is kept, so the failed scene 7 was never recorded.
				Assert.Equal(new[] { 8u }, doc.FetchedSceneChests);
			}
		}
	}
}
