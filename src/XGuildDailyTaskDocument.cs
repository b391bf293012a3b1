/*
 * Caches the guild daily task replies and notices. Each handler for a reply with a result code
 * passes that code to ShowFailure first. On failure the error is shown and the cached value stays
 * as it was. On success the reply, and its request where one is given, replace the old ones.
 * Notices and the info replies without a code are stored as they arrive. Other code reaches the
 * instance through Doc.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildDailyTaskDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildDailyTaskDocument");

		public override uint ID
		{
			get { return XGuildDailyTaskDocument.uuID; }
		}

		public static XGuildDailyTaskDocument Doc
		{
			// The as cast yields null when the component found under uuID is not of this type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XGuildDailyTaskDocument.uuID) as XGuildDailyTaskDocument; }
		}

		public GetDailyTaskInfoRes DailyTaskInfo { get; private set; }

		public DailyTaskGiveUpRes GiveUpResult { get; private set; }

		public GetDailyTaskRewardArg RewardArg { get; private set; }

		public GetDailyTaskRewardRes RewardResult { get; private set; }

		public DailyTaskAskHelpArg HelpArg { get; private set; }

		public DailyTaskAskHelpRes HelpReply { get; private set; }

		public DailyTaskEventNtf TaskEvent { get; private set; }

		public DailyTaskRefreshOperArg RefreshOperArg { get; private set; }

		public DailyTaskRefreshOperRes RefreshOperResult { get; private set; }

		public GetDailyTaskAskHelpRes TaskHelpInfo { get; private set; }

		public GetDailyTaskRefreshInfoRes RefreshInfo { get; private set; }

		public GetDailyTaskRefreshRecordRes RefreshRecord { get; private set; }

		public void OnGetDailyTasks(GetDailyTaskInfoRes oRes)
		{
			// A null reply counts as ERR_FAILED, so it shows an error and leaves DailyTaskInfo
			// unchanged instead of throwing.
			if (XGuildDailyTaskDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.DailyTaskInfo = oRes;
		}

		public void OnGiveUpTask(DailyTaskGiveUpRes oRes)
		{
			if (XGuildDailyTaskDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.GiveUpResult = oRes;
		}

		public void OnGetDailyTaskReward(GetDailyTaskRewardArg oArg, GetDailyTaskRewardRes oRes)
		{
			if (XGuildDailyTaskDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			// The request and the result are written together so a reader can match a reward reply
			// to the request that asked for it.
			this.RewardArg = oArg;
			this.RewardResult = oRes;
		}

		public void OnGetDailyHelpReply(DailyTaskAskHelpArg oArg, DailyTaskAskHelpRes oRes)
		{
			if (XGuildDailyTaskDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.HelpArg = oArg;
			this.HelpReply = oRes;
		}

		public void OnGetDailyTaskEvent(PtcM2C_DailyTaskEventNtf roPtc)
		{
			// Notices carry no result code, so each one replaces TaskEvent directly.
			this.TaskEvent = roPtc.Data;
		}

		// The handler passes every result but an invalid request, so the result is checked here.
		public void OnGetTaskRefreshOperResult(DailyTaskRefreshOperArg oArg, DailyTaskRefreshOperRes oRes)
		{
			if (XGuildDailyTaskDocument.ShowFailure(oRes.result))
			{
				return;
			}
			this.RefreshOperArg = oArg;
			this.RefreshOperResult = oRes;
		}

		public void OnGetTaskHelpInfo(GetDailyTaskAskHelpRes oRes)
		{
			// Stored with no result check, so a null reply makes TaskHelpInfo null.
			this.TaskHelpInfo = oRes;
		}

		public void OnGetTaskRefreshInfo(GetDailyTaskRefreshInfoRes oRes)
		{
			this.RefreshInfo = oRes;
		}

		public void OnGetRefreshRecordInfo(GetDailyTaskRefreshRecordRes oRes)
		{
			this.RefreshRecord = oRes;
		}

		/// <summary>
		/// Returns true when the caller must stop. For ERR_SUCCESS it returns false and shows
		/// nothing. For any other code, for example ERR_FAILED, it shows that code and returns
		/// true.
		/// </summary>
		private static bool ShowFailure(ErrorCode result)
		{
			if (result == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(result);
			return true;
		}
	}
}
