/*
 * Caches guild weekly bounty data: the task info and the replies to refresh, reward, turn-over and
 * help requests, each reply kept together with its request. Only the help reply is checked; the
 * others are stored as received. Other code reaches the instance through Doc.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildWeeklyBountyDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildWeeklyBountyDocument");

		public override uint ID
		{
			get { return XGuildWeeklyBountyDocument.uuID; }
		}

		public static XGuildWeeklyBountyDocument Doc
		{
			// The as cast yields null when the component under uuID is not of this type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XGuildWeeklyBountyDocument.uuID) as XGuildWeeklyBountyDocument; }
		}

		public GetWeeklyTaskInfoRes WeeklyTaskInfo { get; private set; }

		public RefreshWeeklyTaskArg RefreshArg { get; private set; }

		public RefreshWeeklyTaskRes RefreshResult { get; private set; }

		public GetWeeklyTaskRewardArg RewardArg { get; private set; }

		public GetWeeklyTaskRewardRes RewardResult { get; private set; }

		public TurnOverWeeklyTaskItemArg TurnOverArg { get; private set; }

		public TurnOverWeeklyTaskItemRes TurnOverResult { get; private set; }

		public DailyTaskAskHelpArg HelpArg { get; private set; }

		public DailyTaskAskHelpRes HelpReply { get; private set; }

		public void OnGetWeeklyTaskInfo(GetWeeklyTaskInfoRes oRes)
		{
			// Stored as received, replacing the previous info.
			this.WeeklyTaskInfo = oRes;
		}

		public void OnRefreshTaskList(RefreshWeeklyTaskArg oArg, RefreshWeeklyTaskRes oRes)
		{
			// The request and the reply are written together so a reader can match them. There is
			// no result check here, so a failed reply also replaces the last one.
			this.RefreshArg = oArg;
			this.RefreshResult = oRes;
		}

		public void OnGetWeeklyTaskReward(GetWeeklyTaskRewardArg oArg, GetWeeklyTaskRewardRes oRes)
		{
			this.RewardArg = oArg;
			this.RewardResult = oRes;
		}

		public void OnTurnOverWeeklyTaskReply(TurnOverWeeklyTaskItemArg oArg, TurnOverWeeklyTaskItemRes oRes)
		{
			this.TurnOverArg = oArg;
			this.TurnOverResult = oRes;
		}

		// The help handler passes every result, so the result is checked here.
		public void OnGetWeeklyHelpReply(DailyTaskAskHelpArg oArg, DailyTaskAskHelpRes oRes)
		{
			// A null reply is treated as ERR_FAILED, so an error is shown and HelpArg and
			// HelpReply stay as they were.
			ErrorCode result = oRes == null ? ErrorCode.ERR_FAILED : oRes.result;
			if (result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(result);
				return;
			}
			// The DailyTaskAskHelp types are shared with XGuildDailyTaskDocument, but this
			// document keeps its own fields, apart from that one's.
			this.HelpArg = oArg;
			this.HelpReply = oRes;
		}
	}
}
