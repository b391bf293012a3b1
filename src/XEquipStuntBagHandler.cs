/*
 * Shows, in a wrapped scroll list, the stunt stones that the stunt document offers for the
 * selected equipment, or a tip label when there are none. Each time the panel is shown,
 * FillContent pulls the list from XEquipStuntDoc and sizes the wrap content, which then calls
 * WrapItemListUpdated for each visible row. Clicking a row's icon opens that item's tooltip.
 * Clicking its background stores the item ID on the document, closes the panel and refreshes the
 * stunt handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class XEquipStuntBagHandler : DlgHandlerBase
    {
        /// <summary>
        /// This is the list object the document returns, which is the document's own cached list,
        /// so it changes whenever the document rebuilds it.
        /// </summary>
        List<XItem> m_itemList = new List<XItem>();
        protected override string FileName { get { return "ItemNew/StuntListPanel"; } }

        IXUISprite m_closedSpr;
        IXUILabel m_tipsLab;
        IXUIWrapContent m_warpContent;
        IXUIScrollView m_scrollView;
        XEquipStuntDoc m_doc;
        protected override void Init()
        {
            base.Init();
            m_closedSpr = PanelObject.transform.Find("Close").GetComponent<IXUISprite>();
            m_tipsLab = PanelObject.transform.Find("Tips").GetComponent<IXUILabel>();
            m_warpContent = PanelObject.transform.Find("BagPanel/WrapContent").GetComponent<IXUIWrapContent>();
            // The wrap content calls WrapItemListUpdated with a row transform and a list index for
            // each row it needs to draw.
            m_warpContent.RegisterItemUpdateEventHandler(WrapItemListUpdated);

            m_scrollView = PanelObject.transform.Find("BagPanel").GetComponent<IXUIScrollView>();
            m_tipsLab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStuntNoStuntStone"));

            m_doc = XEquipStuntDoc.Doc;
        }

        public override void RegisterEvent()
        { 
            base.RegisterEvent();
            m_closedSpr.RegisterSpriteClickEventHandler(OnClickClosed);
        }

        protected override void OnShow()
        {
            base.OnShow();
            FillContent();
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
        }

        public override void RefreshData()
        {
            base.RefreshData();
        }
        public override void StackRefresh()
        {
            base.StackRefresh();
        }

        void FillContent()
        {
            // The document rebuilds this list only while its bag data is marked dirty; otherwise
            // the same cached list comes back unchanged.
            m_itemList = m_doc.GetShowEquipStuntStoneList();
            if (m_itemList.Count == 0)
            {
                m_tipsLab.SetVisible(true);
                m_warpContent.SetVisible(false);
                return;
            }
            else
            {
                m_tipsLab.SetVisible(false);
                m_warpContent.SetVisible(true);
            }
            // Setting the count makes the wrap content draw its visible rows through
            // WrapItemListUpdated; the scroll position is then reset so a shorter list is not left
            // scrolled past its end.
            m_warpContent.SetContentCount(m_itemList.Count, false);
            m_scrollView.ResetPosition();
        }

        void WrapItemListUpdated(Transform t, int index)
        {
            // Skips any row index the current list does not cover; for example, with a count of 3,
            // index 3 draws nothing.
            if (index >= m_itemList.Count)
                return;

            XItem currItem = m_itemList[index];
            GameObject itemObj = t.Find("ItemTpl").gameObject;
            XSingleton<XItemDrawerMgr>.singleton.DrawItem(itemObj, currItem);

            IXUISprite selectedSp = t.Find("ItemTpl/Icon").GetComponent<IXUISprite>();
            // The icon carries the instance uid, so the tooltip can fetch this exact item from the
            // bag, while the background below carries the item ID that OnClickSelect stores as the
            // selection.
            selectedSp.ID = currItem.uid;
            selectedSp.RegisterSpriteClickEventHandler(OnSelectedItemClicked);

            IXUISprite connerSp = t.Find("Bg").GetComponent<IXUISprite>();
            connerSp.ID = (ulong)currItem.itemID;
            connerSp.RegisterSpriteClickEventHandler(OnClickSelect);
        }

        void OnClickClosed(IXUISprite spr)
        {
            SetVisible(false);
            m_doc.RefreshStuntHandler();
        }
        void OnSelectedItemClicked(IXUISprite iSp)
        {
            ulong uid = iSp.ID;
            XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByUID(uid), null, iSp, false, 0u, false);
        }

        void OnClickSelect(IXUISprite spr)
        {
            // The sprite ID holds the item ID set in WrapItemListUpdated and is cast back to int
            // before the panel hides and the visible stunt handler is redrawn.
            m_doc.SelectItemId = (int)spr.ID;
            SetVisible(false);
            m_doc.RefreshStuntHandler();
        }
    }
}
