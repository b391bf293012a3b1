using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The quick purchase window for a currency item.
	/// </summary>
	internal class XPurchaseView : DlgBase<XPurchaseView, XPurchaseBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/PurchaseDlg";
			}
		}

		// The item that the window offers to buy.
		public int ItemID { get; private set; }

		public void ReqQuickCommonPurchase(int itemID)
		{
			this.ItemID = itemID;
			this.SetVisible(true, true);
		}
	}
}
