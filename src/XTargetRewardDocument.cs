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

		// The list reply of each goal type that the server answered.
		public Dictionary<uint, GoalAwardsGetList_M2C> TargetRewardList { get; private set; } = new Dictionary<uint, GoalAwardsGetList_M2C>();

		// The claimed award index of each goal, as the claim replies gave it.
		public Dictionary<uint, uint> ClaimedAwardsIndex { get; private set; } = new Dictionary<uint, uint>();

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
			this.TargetRewardList[oArg.type] = oRes;
		}

		public void OnClaimedAchieve(uint goalAwardsID, uint gottenAwardsIndex)
		{
			this.ClaimedAwardsIndex[goalAwardsID] = gottenAwardsIndex;
		}
	}
}
