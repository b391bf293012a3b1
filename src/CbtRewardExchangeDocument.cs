/*
 * Backs the Cbt reward exchange view. It stores the reward info and redraws the view when that
 * view is visible. It also sends claim requests, and after a successful claim it asks for the
 * reward info again.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class CbtRewardExchangeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("CbtRewardExchangeDocument");

		public override uint ID
		{
			get
			{
				return CbtRewardExchangeDocument.uuID;
			}
		}

		public CbtRewardExchangeFrameHandler view;

		public GetCbtRewardInfoRes RewardInfo { get; private set; }

		public void getCbtReward(GetCbtRewardInfoRes oRes)
		{
			this.RewardInfo = oRes;
			// A missing or hidden view is left alone, but the reply is still kept in RewardInfo.
			if (this.view != null && this.view.IsVisible())
			{
				this.view.Refresh(oRes);
			}
		}

		public void secdCbtRewardReq(uint achivementID)
		{
			// Each claim builds a new RPC whose argument carries only the achievement id.
			RpcC2M_TakeCbtReward rpc = new RpcC2M_TakeCbtReward();
			rpc.oArg.achivementID = achivementID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// A claim changes the reward states, so they are asked for again.
		public void takedCbtReward(TakeCbtRewardRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetCbtRewardInfo());
		}
	}
}
