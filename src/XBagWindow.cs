using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// A bag's grid of cells: each shown holds the item of its index from the getter, and the cells
	/// past the items are drawn empty by the same update.
	/// </summary>
	internal class XBagWindow
	{
		public List<XItem> m_XItemList;

		private GameObject m_Panel;

		private IXUIScrollView m_ScrollView;

		private IXUIWrapContent m_WrapContent;

		private XBag.XItemSort m_Sort;

		private ItemUpdateHandler m_ItemUpdate;

		private GetItemHandler m_GetItems;

		// A scroll view or wrap content not given is the panel's ScrollView and its WrapContent.
		public XBagWindow(GameObject panel, IXUIScrollView scrollView, IXUIWrapContent wrapContent)
		{
			this.m_Panel = panel;
			this.m_ScrollView = scrollView;
			this.m_WrapContent = wrapContent;
		}

		public void Init(XBag.XItemSort sort)
		{
			this.m_Sort = sort;
			if (this.m_ScrollView == null)
			{
				this.m_ScrollView = this.m_Panel.transform.Find("ScrollView").GetComponent("XUIScrollView") as IXUIScrollView;
			}
			if (this.m_WrapContent == null)
			{
				this.m_WrapContent = this.m_Panel.transform.Find("ScrollView/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;
			}
			this.m_WrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.OnItemUpdate));
		}

		public void ChangeData(ItemUpdateHandler itemUpdate, GetItemHandler getItems)
		{
			this.m_ItemUpdate = itemUpdate;
			this.m_GetItems = getItems;
		}

		public void OnShow()
		{
			this.m_XItemList = this.m_GetItems == null ? new List<XItem>() : this.m_GetItems();
			int cells = Math.Max(this.m_XItemList.Count, this.m_WrapContent.gameObject.transform.childCount);
			this.m_WrapContent.SetContentCount(cells, false);
			this.m_ScrollView.ResetPosition();
		}

		public void OnHide()
		{
			this.m_XItemList = null;
		}

		private void OnItemUpdate(Transform t, int index)
		{
			if (this.m_ItemUpdate != null)
			{
				this.m_ItemUpdate(t, index);
			}
		}
	}
}
