/*
 * Drives the client against a test server to check where replies and pushes for the deity stove,
 * error codes, special activity info, the dragon helper question and recharge orders end up: in
 * documents, tips and dialogs. Each test starts an online client, queues the server's reply before
 * sending the request so it is waiting, then runs frames with FramesUntil until the expected state
 * appears and asserts on it. Tips are hidden first so any later TipText check can only see a tip
 * raised by the step under test.
 */
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DeityStoveSpActivityTests
	{
		[Fact]
		public void DeityStoveReplyGoesToTheDocumentOfTheOperationSent()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RpcC2G_ArtifactDeityStoveOp rpc = new RpcC2G_ArtifactDeityStoveOp();
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ArtifactDeityStoveOpRes()));
				// The operation type is set on the argument after the reply is queued but before
				// Send, and the decoded frame below must still carry it.
				rpc.oArg.type = ArtifactDeityStoveOpType.ArtifactDeityStove_RefineReplace;
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameServer.ReceivedFrame frame = server.WaitFor(rpc.GetRpcType(), 5000);
				Assert.Equal(ArtifactDeityStoveOpType.ArtifactDeityStove_RefineReplace, GameStart.Message<ArtifactDeityStoveOpArg>(frame.Data).type);
				// The reply is built empty, so the test expects the operation type sent to pick
				// the refine document over the recast one; RecastReply staying null checks that
				// the reply reached one document.
				Assert.True(GameStart.FramesUntil(() => ArtifactRefinedDocument.Doc.RefinedReply != null));
				Assert.Equal(ArtifactDeityStoveOpType.ArtifactDeityStove_RefineReplace, ArtifactRefinedDocument.Doc.RefinedOp);
				Assert.Null(ArtifactRecastDocument.Doc.RecastReply);
			}
		}

		[Fact]
		public void ErrorCodesOfTheRepliesShowTheirText()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Hiding the tip makes TipText null, so the wait below can only end on a tip
				// raised by this reply.
				GameStart.HideTip();
				RpcC2G_ArtifactDeityStoveOp stove = new RpcC2G_ArtifactDeityStoveOp();
				stove.oArg.type = ArtifactDeityStoveOpType.ArtifactDeityStove_Fuse;
				server.QueueReply(stove.GetRpcType(), GameStart.Bytes(new ArtifactDeityStoveOpRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(stove);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText == "Operation failed"));
				// ERR_FAILED shows its text as the tip and leaves FuseReply unset.
				Assert.Null(ArtifactFuseDocument.Doc.FuseReply);

				GameStart.HideTip();
				RpcC2M_StartWeddingCar car = new RpcC2M_StartWeddingCar();
				server.QueueReply(car.GetRpcType(), GameStart.Bytes(new StartWeddingCarRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(car);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				// For ERR_INVALID_REQUEST, the tip is the fixed refusal words followed by the name
				// of the reply's processing class.
				Assert.Equal("The request was refused: XMainClient.Process_RpcC2M_StartWeddingCar", GameStart.TipText);

				// Success of the theme activity hint shows nothing.
				GameStart.HideTip();
				RpcC2G_ThemeActivityHint hint = new RpcC2G_ThemeActivityHint();
				server.QueueReply(hint.GetRpcType(), GameStart.Bytes(new ThemeActivityHintRes()));
				XSingleton<XClientNetwork>.singleton.Send(hint);
				// The condition never holds, so FramesUntil runs its full 200 frames with a 10 ms
				// sleep before each, about two seconds, giving a tip time to appear before the
				// check that none did.
				GameStart.FramesUntil(() => false);
				Assert.Null(GameStart.TipText);
			}
		}

		[Fact]
		public void SpecialActivityInfoFillsTheConfigAndTheActivityTables()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GetSpActivityInfoRes res = new GetSpActivityInfoRes();
				// The value arrives as the string "42" and is read back from the global config as
				// the whole number 42.
				res.globalconf.Add(new GlobalInfo { key = "SpactTestValue", value = "42" });
				SpactTaskInfo task = new SpactTaskInfo { taskid = 9, actid = 501, type = 1, belong = 1, title = "Invite a friend", cnt = 3 };
				// Item 801 with count 2 becomes the first row of the task row's items, with the
				// count in column 1, as row.items[0, 1] == 2 checks.
				task.items.Add(new ItemBrief { itemID = 801, itemCount = 2 });
				res.spacttaskconf.Add(task);
				// This time entry ties activity 501 to the streamer activity type, which is how
				// GetDataByActivityType finds the task below.
				res.spacttimeconf.Add(new SpactTimeInfo { actid = 501, type = (uint)ActivityType.StreamerActivity });
				res.operaactconf.Add(new OperaActInfo());
				RpcC2G_GetSpActivityInfo rpc = new RpcC2G_GetSpActivityInfo();
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				// The wait ends once the task table holds the one task; the other tables are
				// checked after it with no further frames.
				Assert.True(GameStart.FramesUntil(() => XTempActivityDocument.Doc.TaskTable.Table.Length == 1));
				Assert.Equal(42, XSingleton<XGlobalConfig>.singleton.GetInt("SpactTestValue"));
				SuperNewActivityTask.RowData row = XTempActivityDocument.Doc.GetDataByActivityType((uint)ActivityType.StreamerActivity)[0];
				Assert.Equal("Invite a friend", row.title);
				Assert.Equal(2u, row.items[0, 1]);
				Assert.Single(XOperatingActivityDocument.Doc.OperatingActivities);
				Assert.Single(XDocuments.GetSpecificDocument<RecycleDailyCommonDocument>(RecycleDailyCommonDocument.uuID).TaskList);
			}
		}

		[Fact]
		public void DragonHelperNoticeAsksAndLeavingSendsTheSceneAndTeamRequests()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// Another prompt is open when the question comes; the question takes its place.
				XSingleton<UiUtility>.singleton.ShowModalDialog("Other", "OK");
				server.Push(new PtcG2C_DragonChangeHelperNtf().GetProtoType(), GameStart.Bytes(new DragonChangeHelper { haveTicket = ErrorCode.ERR_FAILED }));
				Assert.True(GameStart.FramesUntil(() => Process_PtcG2C_DragonChangeHelperNtf.needShowChangeHelper));
				// OnTimeShowTip is called directly once the flag is set, so the question shows
				// without waiting on anything else to call it.
				Process_PtcG2C_DragonChangeHelperNtf.OnTimeShowTip();
				Assert.True(GameStart.Modal.IsVisible());
				Assert.Equal("Stay in the team as a helper?", GameStart.Modal.uiBehaviour.m_Text.GetText());
				// Without a ticket staying is refused and the question stays.
				GameStart.Modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.Equal("You have no helper ticket", GameStart.TipText);
				Assert.True(GameStart.Modal.IsVisible());
				GameStart.Modal.uiBehaviour.m_CancelButton.gameObject.SendMessage("OnClick");
				Assert.False(GameStart.Modal.IsVisible());
				// Leaving sends an enter-scene request for scene 1 and a team request with
				// TEAM_LEAVE; each wait allows 5000 ms.
				Assert.Equal(1u, GameStart.Message<EnterSceneReq>(server.WaitFor(new PtcC2G_EnterSceneReq().GetProtoType(), 5000).Data).sceneID);
				GameServer.ReceivedFrame team = server.WaitFor(new RpcC2M_TeamRequestC2M().GetRpcType(), 5000);
				Assert.Equal(TeamOperate.TEAM_LEAVE, GameStart.Message<TeamOPArg>(team.Data).request);
			}
		}

		[Fact]
		public void CreatedOrderIsKeptAndStartBattleFailureShowsItsReason()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				RpcC2M_CreateOrder order = new RpcC2M_CreateOrder();
				server.QueueReply(order.GetRpcType(), GameStart.Bytes(new CreateOrderRes()));
				XSingleton<XClientNetwork>.singleton.Send(order);
				Assert.True(GameStart.FramesUntil(() => XRechargeDocument.singleton.CreatedOrder != null));
				// Assert.Same checks that the document holds the very argument object that was
				// sent.
				Assert.Same(order.oArg, XRechargeDocument.singleton.CreatedOrderArg);

				// The push carries ERR_FAILED and proUserID 7; the tip shows the failure text
				// alone.
				server.Push(new PtcM2C_StartBattleFailedM2CNtf().GetProtoType(), GameStart.Bytes(new StartBattleFailedRes { reason = ErrorCode.ERR_FAILED, proUserID = 7 }));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
			}
		}
	}
}
