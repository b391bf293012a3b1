/*
 * Showing the panel refills the list from the bag and sets the row count. The wrap content then
 * draws each visible row by index, binding its icon to the item's uid and marking the selected
 * uid. SelectEquip redraws only the rows on screen.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The equipment in the bag, one row each, with the selected one marked. A click on one goes
	/// to the handler a panel registered, or shows its tooltip, with its buttons, when none is.
	/// </summary>
	internal class XEquipListHandler : DlgHandlerBase
	{
		private IXUIWrapContent m_wrapContent;

		private List<XItem> m_equipList = new List<XItem>();

		private SpriteClickEventHandler m_itemClickHandler;

		private ulong m_selectedUid;

		protected override void Init()
		{
			base.Init();
			this.m_wrapContent = base.PanelObject.transform.Find("WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;
			this.m_wrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.OnItemUpdate));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// The bag is filtered by a mask with one bit per item type, here only the equipment
			// bit.
			XBagDocument.BagDoc.GetItemsByType(1UL << (int)ItemType.EQUIP, ref this.m_equipList);
			this.m_wrapContent.SetContentCount(this.m_equipList.Count, false);
		}

		public void RegisterItemClickEvents(SpriteClickEventHandler handler)
		{
			this.m_itemClickHandler = handler;
		}

		// 0 marks none.
		public void SelectEquip(ulong uid)
		{
			this.m_selectedUid = uid;
			// Rows drawn later read the selected uid when they appear.
			this.m_wrapContent.RefreshAllVisibleContents();
		}

		private void OnItemUpdate(Transform t, int index)
		{
			// An index past the list leaves the row as it was drawn.
			if (index >= this.m_equipList.Count)
			{
				return;
			}
			XItem item = this.m_equipList[index];
			XSingleton<XItemDrawerMgr>.singleton.DrawItem(t.Find("ItemTpl").gameObject, item);
			IXUISprite icon = t.Find("ItemTpl/Icon").GetComponent("XUISprite") as IXUISprite;
			// The uid on the icon is how a click finds the item again through GetItemByUID.
			icon.ID = item.uid;
			icon.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnItemClicked));
			t.Find("Select").gameObject.SetActive(item.uid == this.m_selectedUid);
		}

		private void OnItemClicked(IXUISprite icon)
		{
			if (this.m_itemClickHandler != null)
			{
				this.m_itemClickHandler(icon);
				return;
			}
			XSingleton<UiUtility>.singleton.ShowTooltipDialog(XBagDocument.BagDoc.GetItemByUID(icon.ID), null, icon, true, 0u, false);
		}
	}
}
