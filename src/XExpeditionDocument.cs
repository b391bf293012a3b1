/*
 * Keeps the client's expedition and single-tower state. The static Execute queues the expedition
 * table on the shared async loader, and GetExpeditionDataByID reads that same static table, so it
 * depends on Execute having filled it. Server replies either overwrite a stored reply or patch
 * individual fields of SingleTowerData. ShowFailure turns a non-success code into a system tip and
 * tells the caller to skip the update.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XExpeditionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XExpeditionDocument");

		public override uint ID
		{
			get { return XExpeditionDocument.uuID; }
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static ExpeditionTable m_expeditionTable = new ExpeditionTable();

		public static void Execute(OnLoadedCallback callback = null)
		{
			// The table is static and shared by every document instance. Calling Execute again
			// queues the same table a second time.
			XExpeditionDocument.AsyncLoader.AddTask("Table/Expedition", XExpeditionDocument.m_expeditionTable, false);
			XExpeditionDocument.AsyncLoader.Execute(callback);
		}

		// Today's count of each team level type, as the server last sent it.
		public Dictionary<TeamLevelType, int> currentDayCount = new Dictionary<TeamLevelType, int>();

		public TeamTowerData SingleTowerData { get; private set; } = new TeamTowerData();

		// The last goddess trial rewards reply that succeeded.
		public GetGoddessTrialRewardsRes GoddessTrialRewards { get; private set; }

		// The reply of the last team count query.
		public TeamOPRes TeamCountRes { get; private set; }

		public int SweepRefreshResult { get; private set; }

		public ExpeditionTable.RowData GetExpeditionDataByID(int id)
		{
			return XExpeditionDocument.m_expeditionTable.GetByDNExpeditionID(id);
		}

		// The expedition's name, followed by the given number when there is one.
		public static string GetFullName(ExpeditionTable.RowData rowData, int number)
		{
			// Zero or a negative number means no suffix. For example, number 0 gives just the
			// name, and number 2 gives the name, a space and 2.
			if (number <= 0)
			{
				return rowData.DNExpeditionName;
			}
			return rowData.DNExpeditionName + " " + number;
		}

		public void SetTeamCount(TeamOPRes oRes)
		{
			this.TeamCountRes = oRes;
		}

		public void OnBuyCount(BuyTeamSceneCountP oArg, BuyTeamSceneCountRet oRes)
		{
			if (this.ShowFailure(oRes.errcode))
			{
				return;
			}
			// The count is stored under the type from the request, not under one from the reply. A
			// failed purchase leaves the old count in place.
			this.currentDayCount[(TeamLevelType)oArg.type] = oRes.count;
		}

		public void SetGoddessRewardsCanGetTimes(GetGoddessTrialRewardsRes oRes)
		{
			this.GoddessTrialRewards = oRes;
		}

		public void GetSingleTowerActivityTopRes(GetTowerActivityTopRes oRes)
		{
			if (this.ShowFailure(oRes.error))
			{
				return;
			}
			// Only maxlevel changes; the other tower fields keep their values.
			this.SingleTowerData.maxlevel = oRes.maxlevel;
		}

		public void SweepSingleTowerRes(SweepTowerArg oArg, SweepTowerRes oRes)
		{
			// The time left is applied without checking any error code.
			this.SingleTowerData.sweeplefttime = oRes.timeleft;
		}

		// The handler has already shown the tip of a failure.
		public void RefreshSingleSweepRewardRes(ErrorCode error, int refreshResult)
		{
			if (error != ErrorCode.ERR_SUCCESS)
			{
				return;
			}
			this.SweepRefreshResult = refreshResult;
		}

		// The reward taken ends the sweep.
		public void GetSweepSingleTowerRewardRes()
		{
			this.SingleTowerData.sweeplefttime = 0;
			this.SingleTowerData.sweepfloor = 0;
		}

		public void ResetSingleTowerRes()
		{
			// Only the current level is reset; maxlevel and the sweep fields are left untouched.
			this.SingleTowerData.level = 0;
		}

		public void GetFirstPassRewardRes(ErrorCode error)
		{
			// The bool result is dropped, because this reply changes no state and only reports a
			// failure.
			this.ShowFailure(error);
		}

		/// <summary>
		/// Returns true for a failure code, after showing it; callers return early when it is true.
		/// </summary>
		private bool ShowFailure(ErrorCode errorcode)
		{
			if (errorcode == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowSystemTip(errorcode, "fece00");
			return true;
		}
	}
}
