using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTargetRewardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTargetRewardDocument");

		public override uint ID
		{
			get { return XTargetRewardDocument.uuID; }
		}

		// The goal types that have a reward to claim.
		public List<uint> RedPointList { get; private set; } = new List<uint>();

		// The goals of each type that the server listed.
		public Dictionary<uint, List<GoalAwardsInfo>> TargetRewardList { get; private set; } = new Dictionary<uint, List<GoalAwardsInfo>>();

		public void SetRedPointList(List<uint> typelist)
		{
			this.RedPointList = new List<uint>(typelist);
		}

		public void OnResTargetRewardType(GoalAwardsGetList_C2M oArg, GoalAwardsGetList_M2C oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			this.TargetRewardList[oArg.type] = new List<GoalAwardsInfo>(oRes.goalinfo);
		}

		public void OnClaimedAchieve(uint goalAwardsID, uint gottenAwardsIndex)
		{
			foreach (List<GoalAwardsInfo> goals in this.TargetRewardList.Values)
			{
				foreach (GoalAwardsInfo goal in goals)
				{
					if (goal.goalAwardsID == goalAwardsID)
					{
						goal.gottenAwardsIndex = gottenAwardsIndex;
					}
				}
			}
		}
	}
}
