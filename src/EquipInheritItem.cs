/*
 * Binds one row of inherit data to a list entry and handles its button. SetData draws the
 * equipment given up, the target equipment and its name, each cost and the red point, then hooks
 * the click. On a click, the code looks for an item with the row's cost id, first among the worn
 * equipment and then in the bag, and asks XEquipInheritDoc to inherit with that item's uid and the
 * row's inherit type.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.EquipInherit
{
	/// <summary>
	/// One row of the inherit list: the equipment given up, the one it becomes, what it costs, and
	/// the button that asks to inherit.
	/// </summary>
	internal class EquipInheritItem
	{
		private Transform m_root;

		private EquipInheritTuple m_data;

		public EquipInheritItem(Transform t)
		{
			this.m_root = t;
		}

		public void SetData(EquipInheritTuple data)
		{
			this.m_data = data;
			InheritgradingTable.RowData row = data.Row;
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(this.m_root.Find("CostEquip").gameObject, (int)row.CostItemId, 0, false);
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(this.m_root.Find("TargetEquip").gameObject, (int)row.TargetItemID, 0, false);
			(this.m_root.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(XBagDocument.GetItemName((int)row.TargetItemID, 0u));
			// Cost slots are found by name (Item0, Item1, …), one per row of CostItem. Column 0 is
			// passed as the item id and column 1 as DrawItem's second argument.
			for (int i = 0; i < row.CostItem.Count; i++)
			{
				GameObject cost = this.m_root.Find("Cost/Item" + i).gameObject;
				cost.SetActive(true);
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(cost, (int)row.CostItem[i, 0], (int)row.CostItem[i, 1], true);
			}
			this.m_root.Find("RedPoint").gameObject.SetActive(data.RedPoint);
			IXUIButton btn = this.m_root.Find("BtnInherit").GetComponent("XUIButton") as IXUIButton;
			btn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnClickInherit));
		}

		// The equipment given up is the one worn, else the first of the bag.
		private bool OnClickInherit(IXUIButton btn)
		{
			uint costId = this.m_data.Row.CostItemId;
			XItem item = null;
			XBodyBag bag = XBagDocument.BagDoc.EquipBag;
			// The loop condition also stops the search at the first match, so if two worn pieces
			// share the id, the lower slot wins.
			for (int i = 0; i < bag.Length && item == null; i++)
			{
				if (bag[i] != null && (uint)bag[i].itemID == costId)
				{
					item = bag[i];
				}
			}
			List<XItem> items;
			if (item == null && XBagDocument.BagDoc.GetItemByItemId((int)costId, out items) && items.Count > 0)
			{
				item = items[0];
			}
			// With no match anywhere, a tip is shown and no request is sent; the click is still
			// reported as handled.
			if (item == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("InheritNoEquip"), "fece00");
				return true;
			}
			XEquipInheritDoc.Doc.ReqInhrit(item.uid, this.m_data.Row.InheritType);
			return true;
		}
	}
}
