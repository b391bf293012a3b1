/*
 * Tooltip button that sells a bag item's whole stack by sending RpcC2G_SellItem; it is shown only
 * for items found in the bag.
 */
using XUtliPoolLib;

namespace XMainClient
{
	// Sells the whole stack of a bag item.
	internal class TooltipButtonOperateSell : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("ToolTipButton_Sell");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return XBagDocument.BagDoc.GetItemByUID(item.uid) != null;
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			XItem item = XBagDocument.BagDoc.GetItemByUID(mainUID);
			// If the UID no longer finds an item in the bag, nothing is sent.
			if (item == null)
			{
				return;
			}
			RpcC2G_SellItem rpc = new RpcC2G_SellItem();
			rpc.oArg.uid = mainUID;
			// The count is the full stack, so a stack of 12 sends a sale of all 12.
			rpc.oArg.count = (uint)item.itemCount;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}
	}
}
