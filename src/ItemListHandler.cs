/*
 * Handles a window that lays out a row of items. Init builds the item pool from Items/ItemTpl and
 * finds the close button. ShowHandleItemList makes the window visible, returns all pooled items,
 * then draws one item per id, each framed by the quality getQuality returns for that id.
 */
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A window listing items in a row, each with the quality its list gives it; an item opens its
	/// tooltip when clicked and the close button hides the window.
	/// </summary>
	internal class ItemListHandler : DlgHandlerBase
	{
		private XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private IXUIButton m_Close;

		protected override void Init()
		{
			base.Init();
			Transform tpl = base.transform.Find("Items/ItemTpl");
			this.m_ItemPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 10u, false);
			this.m_Close = (base.transform.Find("Close").GetComponent("XUIButton") as IXUIButton);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_Close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseClicked));
		}

		public void ShowHandleItemList(List<uint> items, Func<uint, uint> getQuality)
		{
			base.SetVisible(true);
			// Returning every item first means a shorter list leaves no old items on screen.
			this.m_ItemPool.ReturnAll(false);
			for (int i = 0; i < items.Count; i++)
			{
				GameObject item = this.m_ItemPool.FetchGameObject(false);
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, (int)items[i], 0, false);
				IXUISprite quality = item.transform.Find("Quality").GetComponent("XUISprite") as IXUISprite;
				// getQuality is called once for each id, and its uint result is cast to int before
				// the frame lookup.
				quality.SetSprite(XSingleton<UiUtility>.singleton.GetItemQualityFrame((int)getQuality(items[i])));
				XSingleton<UiUtility>.singleton.SetItemClick(item.transform, (int)items[i]);
				// Items are placed left to right from the template's position. With TplPos.x 0 and
				// TplWidth 100, the third item (i = 2) sits at x 200.
				item.transform.localPosition = new Vector3(this.m_ItemPool.TplPos.x + (float)(i * this.m_ItemPool.TplWidth), this.m_ItemPool.TplPos.y, this.m_ItemPool.TplPos.z);
			}
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			base.SetVisible(false);
			return true;
		}
	}
}
