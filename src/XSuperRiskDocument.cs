using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSuperRiskDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSuperRiskDocument");

		public override uint ID
		{
			get { return XSuperRiskDocument.uuID; }
		}

		public static XSuperRiskDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XSuperRiskDocument.uuID) as XSuperRiskDocument; }
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static RiskMapChestTable m_mapChestTable = new RiskMapChestTable();

		public static void Execute(OnLoadedCallback callback = null)
		{
			XSuperRiskDocument.AsyncLoader.AddTask("Table/RiskMapChest", XSuperRiskDocument.m_mapChestTable, false);
			XSuperRiskDocument.AsyncLoader.Execute(callback);
		}

		// Item id of the current refresh cost, set by the surprise box dialog.
		public int id;

		public int DiceNum { get; private set; }

		// Seconds until the next dice comes back, as the server last sent it.
		public int LeftDiceTime { get; private set; }

		// The chest the map offers for sale; 0 while none is offered.
		public int SurpriseChestID { get; private set; }

		// The refreshes made, one for each refresh the server answered.
		public int SurpriseChestRefreshCount { get; private set; }

		// The surprise box that shows the chest; the box sets it when it is made.
		public SuperriskSurpriseBoxHandler SurpriseBoxHandler;

		public RiskMapChestTable.RowData GetMapChestRow(int chestId)
		{
			return XSuperRiskDocument.m_mapChestTable.GetByChestID(chestId);
		}

		public void SetDiceLeftTime(int diceNum, int leftDiceTime)
		{
			this.DiceNum = diceNum;
			this.LeftDiceTime = leftDiceTime;
		}

		public void RiskBuyNtfBack(PtcG2C_RiskBuyNtf roPtc)
		{
			this.SurpriseChestID = roPtc.Data.chestID;
		}

		public void ReqRefreshRiskChest()
		{
			RpcC2G_RefreshRiskChest rpc = new RpcC2G_RefreshRiskChest();
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnReqRefreshChestBack(RefreshRiskChestRes oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.SurpriseChestID = oRes.chestID;
			this.SurpriseChestRefreshCount++;
			if (this.SurpriseBoxHandler != null)
			{
				this.SurpriseBoxHandler.SetDataAndRefresh(oRes.chestID, true);
			}
		}

		public void ReqBuyOnlineBox()
		{
			RpcC2G_RiskBuyRequest rpc = new RpcC2G_RiskBuyRequest();
			rpc.oArg.chestID = this.SurpriseChestID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// A bought chest is no longer on offer, so its box closes.
		public void BuyOnlineBoxBack(RiskBuyRequestRes oRes)
		{
			if (this.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.errorcode))
			{
				return;
			}
			this.SurpriseChestID = 0;
			if (this.SurpriseBoxHandler != null)
			{
				this.SurpriseBoxHandler.SetVisible(false);
			}
		}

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
