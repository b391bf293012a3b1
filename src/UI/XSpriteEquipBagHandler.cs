/*
 * Drives the sprite equipment bag list: on show or stack refresh it gives the bag window a
 * per-cell draw callback and the document's item getter, then updates the count label. Each drawn
 * cell gets a marker for items that compare as more powerful across sprites and one for new items,
 * plus a click handler that opens a tooltip. That tooltip compares against the selected sprite's
 * item at the same equip position when there is one. Init registers the handler with
 * XSpriteSystemDocument.
 */
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;


namespace XMainClient.UI
{
	internal class XSpriteEquipBagHandler : DlgHandlerBase
	{
		public GameObject m_Items;

		public XBagWindow m_bagWindow;

		public XSpriteEquipDocument m_SpriteEquipdoc;

		public XSpriteSystemDocument m_Doc;

		private IXUILabel m_ItemNum;

		public XItemMorePowerfulTipMgr newItemMgr = new XItemMorePowerfulTipMgr();

		public XItemMorePowerfulTipMgr powerfullMgr = new XItemMorePowerfulTipMgr();

		protected override void Init()
		{
			base.Init();
			m_SpriteEquipdoc = XSpriteEquipDocument.Doc;
			m_Doc = XSpriteSystemDocument.Doc;
			m_Doc.m_bagHandler = this;
			m_Items = transform.Find("Items").gameObject;
			m_ItemNum = (transform.Find("BagNum").GetComponent("XUILabel") as IXUILabel);
			m_bagWindow = new XBagWindow(m_Items, null, null);
			m_bagWindow.Init(XBag.XItemSort.XItemSortDefault);
			newItemMgr.Load("New");
			newItemMgr.SetupPool(transform.gameObject);
			powerfullMgr.Load("ItemMorePowerfulTip2");
			powerfullMgr.SetupPool(transform.gameObject);
		}

		public override void OnUnload()
		{
			base.OnUnload();
		}

		protected override void OnHide()
		{
			m_bagWindow.OnHide();
			powerfullMgr.ReturnAll();
			newItemMgr.ReturnAll();
			// OnShow and StackRefresh set bCanClear to true before this TryClear runs on hide.
			m_Doc.AvailableItems.TryClear();
			base.OnHide();
		}

		protected override void OnShow()
		{
			base.OnShow();
			m_Doc.AvailableItems.bCanClear = true;
			RefreshSpriteBag();
		}

		public override void StackRefresh()
		{
			base.StackRefresh();
			m_Doc.AvailableItems.bCanClear = true;
			RefreshSpriteBag();
		}

		public void RefreshSpriteBag()
		{
			if (m_bagWindow != null)
			{
				m_bagWindow.ChangeData(new ItemUpdateHandler(this.WrapContentItemUpdated), new GetItemHandler(m_SpriteEquipdoc.GetSpriteEquipItems));
				m_bagWindow.OnShow();
				SetBagNum();
			}
		}

		private void WrapContentItemUpdated(Transform t, int index)
		{
			Transform transform = t.Find("Icon/SupplementBrought");
			if (transform != null)
			{
				transform.gameObject.SetActive(false);
			}
			IXUISprite ixuisprite = t.Find("Icon").GetComponent("XUISprite") as IXUISprite;
			// Indices outside the item list are drawn as empty cells, and both markers are
			// returned to their pools so recycled cells keep no stale tip.
			if (m_bagWindow.m_XItemList == null || index >= m_bagWindow.m_XItemList.Count || index < 0)
			{
				XSingleton<XItemDrawerMgr>.singleton.DrawItem(t.gameObject, null);
				powerfullMgr.ReturnInstance(ixuisprite);
				newItemMgr.ReturnInstance(ixuisprite);
				t.gameObject.name = XSingleton<XCommon>.singleton.StringCombine("empty", index.ToString());
				return;
			}
			XSingleton<XItemDrawerMgr>.singleton.DrawItem(t.gameObject, m_bagWindow.m_XItemList[index]);
			// The list index is stored as the sprite ID so _OnItemClicked can find the item again
			// in m_XItemList.
			ixuisprite.ID = (ulong)((long)index);
			ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(_OnItemClicked));
			t.gameObject.name = XSingleton<XCommon>.singleton.StringCombine("equip", m_bagWindow.m_XItemList[index].itemID.ToString());
			// The powerful marker is set only when the final comparison over all sprites is
			// EC_MORE_POWERFUL.
			if (XCharacterEquipDocument.GetFinal(m_SpriteEquipdoc.IsSpriteEquipMorePowerfulForAllSprite(m_bagWindow.m_XItemList[index].uid, m_Doc.ObtainCurrentSelectSprite())) == EquipCompare.EC_MORE_POWERFUL)
			{
				powerfullMgr.SetTip(ixuisprite);
			}
			else
			{
				powerfullMgr.ReturnInstance(ixuisprite);
			}
			if (m_Doc.AvailableItems.IsNew(m_bagWindow.m_XItemList[index].uid))
			{
				newItemMgr.SetTip(ixuisprite);
				return;
			}
			newItemMgr.ReturnInstance(ixuisprite);
		}

		private void _OnItemClicked(IXUISprite iSp)
		{
			int num = (int)iSp.ID;
			FightSpriteInfo fightSpriteInfo = m_Doc.ObtainCurrentSelectSprite();
			if (fightSpriteInfo == null)
			{
				return;
			}
			XSpriteEquipItem xSpriteEquipItem = m_bagWindow.m_XItemList[num] as XSpriteEquipItem;
			if (xSpriteEquipItem == null)
			{
				return;
			}
			// A click removes the item from the available-items set before the tooltip opens.
			m_Doc.AvailableItems.RemoveItem(xSpriteEquipItem.uid, xSpriteEquipItem.Type, false);
			SpriteEquipList.RowData spriteEquipRow = XSpriteEquipDocument.GetSpriteEquipRow((uint)xSpriteEquipItem.itemID);
			bool flag = true;
			// Walks every slot up to SPRITEEQUIP_END; the first equipped item with the same
			// EquipPos becomes the comparison item and ends the search.
			int @int = (int)XFastEnumIntEqualityComparer<SpriteEquipPosition>.ToInt(SpriteEquipPosition.SPRITEEQUIP_END);
			for (int i = 0; i < @int; i++)
			{
				XItem xItem = fightSpriteInfo.SpriteEquipBag[i];
				if (xItem != null)
				{
					SpriteEquipList.RowData spriteEquipRow2 = XSpriteEquipDocument.GetSpriteEquipRow((uint)xItem.itemConf.ItemID);
					if (spriteEquipRow2 != null && spriteEquipRow2.EquipPos == spriteEquipRow.EquipPos)
					{
						XSingleton<UiUtility>.singleton.ShowTooltipDialog(xSpriteEquipItem, xItem, iSp, true, 0u, false);
						flag = false;
						break;
					}
				}
			}
			// Without a matching slot the tooltip opens with no comparison item and no anchor
			// sprite.
			if (flag)
			{
				XSingleton<UiUtility>.singleton.ShowTooltipDialog(m_bagWindow.m_XItemList[num], null, null, true, 0u, false);
			}
		}

		/// <summary>
		/// Capacity is the VIP level's SpriteEquipMax plus any EquipBag expansion; 45 items with a
		/// max of 40 and 5 expanded gives "45/45" inside a color tag. Without a VIP row the label
		/// is left unchanged.
		/// </summary>
		private void SetBagNum()
		{
			int count = m_SpriteEquipdoc.GetSpriteEquipItems().Count;
			XRechargeDocument specificDocument = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
			VIPTable.RowData byVIP = specificDocument.VIPReader.GetByVIP((int)specificDocument.VipLevel);
			if (byVIP != null)
			{
				uint num = byVIP.SpriteEquipMax;
				BagExpandData bagExpandData = XBagDocument.BagDoc.GetBagExpandData(BagType.EquipBag);
				if (bagExpandData != null)
				{
					num += bagExpandData.ExpandNum;
				}
				if ((long)count >= (long)((ulong)num))
				{
					m_ItemNum.SetText(string.Format("[ff4366]{0}[-]/{1}", count, num));
					return;
				}
				m_ItemNum.SetText(string.Format("{0}[-]/{1}", count, num));
			}
		}
	}
}
