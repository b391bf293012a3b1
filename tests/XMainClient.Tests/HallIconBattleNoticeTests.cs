/*
 * Pushes three server notices through a live test server and checks that each one reaches the
 * document that keeps it: the hall icon on the main interface, the watcher data on the spectate
 * reward document, and the battle statistics on the combat statistics document. Each test opens
 * its own server in a using block, so the server is disposed even when an assertion throws.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class HallIconBattleNoticeTests
	{
		[Fact]
		public void PushedHallIconIsKeptByMainInterface()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XMainInterfaceDocument doc = XDocuments.GetSpecificDocument<XMainInterfaceDocument>(XMainInterfaceDocument.uuID);
				server.Push(51500u, GameStart.Bytes(new HallIconPara()));
				Assert.True(GameStart.FramesUntil(() => doc.HallIcon != null));
			}
		}

		[Fact]
		public void PushedWatcherDataIsKeptBySpectateReward()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSpectateLevelRewardDocument doc = XDocuments.GetSpecificDocument<XSpectateLevelRewardDocument>(XSpectateLevelRewardDocument.uuID);
				server.Push(54652u, GameStart.Bytes(new BattleWatcherNtf()));
				Assert.True(GameStart.FramesUntil(() => doc.WatcherData != null));
			}
		}

		[Fact]
		public void EachStatisticsNoticeReplacesTheKeptOne()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCombatStatisticsDocument doc = XDocuments.GetSpecificDocument<XCombatStatisticsDocument>(XCombatStatisticsDocument.uuID);
				server.Push(65061u, GameStart.Bytes(new BattleStatisticsNtf()));
				Assert.True(GameStart.FramesUntil(() => doc.Statistics != null));
				// The first kept notice is held by reference, so the second wait passes only when
				// the document holds a different instance, even though both notices are empty and
				// equal in content.
				BattleStatisticsNtf first = doc.Statistics;
				server.Push(65061u, GameStart.Bytes(new BattleStatisticsNtf()));
				Assert.True(GameStart.FramesUntil(() => doc.Statistics != first));
			}
		}
	}
}
