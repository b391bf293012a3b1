/*
 * Check that the daily task reply copies the expedition document's guild camp day count into the
 * activity document whether the reply succeeded or failed, and keeps the reply itself only on
 * success.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DailyTaskInfoTests
	{
		private static XActivityDocument Activity
		{
			get { return XDocuments.GetSpecificDocument<XActivityDocument>(XActivityDocument.uuID); }
		}

		[Fact]
		public void DailyTaskReplyRefreshesTheActivityDayCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// The count 3 is set on the expedition document before the reply arrives, so
				// seeing 3 in the activity document proves it was copied when the reply was
				// handled.
				XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).currentDayCount[TeamLevelType.TeamLevelGuildCamp] = 3;
				GetDailyTaskInfoRes res = new GetDailyTaskInfoRes();
				res.result = ErrorCode.ERR_SUCCESS;
				server.QueueReply(52480u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetDailyTaskInfo());
				Assert.NotNull(server.WaitFor(52480u, 5000));
				Assert.True(GameStart.FramesUntil(() => Activity.DailyTaskInfo != null));
				Assert.Equal(ErrorCode.ERR_SUCCESS, Activity.DailyTaskInfo.result);
				Assert.Equal(3, Activity.DayCount[TeamLevelType.TeamLevelGuildCamp]);
			}
		}

		[Fact]
		public void FailedDailyTaskReplyShowsATipAndStillRefreshesTheCount()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).currentDayCount[TeamLevelType.TeamLevelGuildCamp] = 1;
				GetDailyTaskInfoRes res = new GetDailyTaskInfoRes();
				res.result = ErrorCode.ERR_FAILED;
				server.QueueReply(52480u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetDailyTaskInfo());
				// The day count is waited for apart from the tip, because the failed reply both
				// refreshes the count and shows a tip while DailyTaskInfo stays null.
				Assert.True(GameStart.FramesUntil(() => Activity.DayCount.ContainsKey(TeamLevelType.TeamLevelGuildCamp)));
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Null(Activity.DailyTaskInfo);
				Assert.Equal(1, Activity.DayCount[TeamLevelType.TeamLevelGuildCamp]);
			}
		}
	}
}
