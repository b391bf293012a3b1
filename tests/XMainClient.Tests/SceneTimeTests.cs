/*
 * Checks where the client puts the scene time the server answers to a scene time query. After
 * entering a scene of a given id and type, `Query` sends the request and waits for the reply. The
 * tests then read the scene time kept by the battle, spectate and rift documents.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class SceneTimeTests
	{
		private const uint QuerySceneTime = 39595u;

		/// <summary>
		/// Queues the reply, sends the query and waits up to 5 seconds for the request to arrive.
		/// It then runs 5 frames so the reply is handled before any check that nothing changed.
		/// </summary>
		private static void Query(GameServer.GameServer server, ErrorCode code, int time)
		{
			QuerySceneTimeRes res = new QuerySceneTimeRes();
			res.errorcode = code;
			res.time = time;
			server.QueueReply(QuerySceneTime, GameStart.Bytes(res));
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_QuerySceneTime());
			Assert.NotNull(server.WaitFor(QuerySceneTime, 5000));
			GameStart.Frames(5);
		}

		[Fact]
		public void SceneTimeReplyResetsBattleAndSpectateTimers()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// Scene 2 is driven by the server (SceneList's SyncMode).
				GameStart.EnterScene(server, 2u, SceneType.SCENE_WORLDBOSS);
				Query(server, ErrorCode.ERR_SUCCESS, 90);
				Assert.True(GameStart.FramesUntil(() => XSingleton<XGame>.singleton.Doc.XBattleDoc.SceneTime == 90));
				// The same reply also sets the spectate document's time.
				Assert.Equal(90, XSingleton<XGame>.singleton.Doc.XSpectateSceneDoc.SceneTime);
			}
		}

		[Fact]
		public void SceneTimeReplyIsIgnoredOnErrorOutsideSyncModeAndInCastleScenes()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.EnterScene(server, 2u, SceneType.SCENE_WORLDBOSS);
				Query(server, ErrorCode.ERR_FAILED, 40);
				// Scene 1 is a hall scene outside sync mode, so its successful reply is ignored.
				GameStart.EnterScene(server, 1u, SceneType.SCENE_HALL);
				Query(server, ErrorCode.ERR_SUCCESS, 50);
				// Scene 2 is server-driven, but its castle wait type still makes the reply
				// ignored.
				GameStart.EnterScene(server, 2u, SceneType.SCENE_CASTLE_WAIT);
				Query(server, ErrorCode.ERR_SUCCESS, 60);
				Assert.Equal(0, XSingleton<XGame>.singleton.Doc.XBattleDoc.SceneTime);
				Assert.Equal(0, XSingleton<XGame>.singleton.Doc.XSpectateSceneDoc.SceneTime);
			}
		}

		[Fact]
		public void NegativeSceneTimeReachesOnlyTheRiftDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.EnterScene(server, 2u, SceneType.SCENE_RIFT);
				// A negative time goes to the rift document only, and the battle document stays 0.
				Query(server, ErrorCode.ERR_SUCCESS, -5);
				XRiftDocument rift = XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID);
				Assert.True(GameStart.FramesUntil(() => rift.SceneTime == -5));
				Assert.Equal(0, XSingleton<XGame>.singleton.Doc.XBattleDoc.SceneTime);
			}
		}
	}
}
