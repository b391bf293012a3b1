/*
 * Drives the equipment reforge panel. It shows the selected equipment and one row per entry of the
 * document's ReforgeDataList, with a lock toggle on each row. It also shows the materials a
 * reforge costs and sends the reforge request. Init caches the widgets and registers the panel as
 * the document's Handler. OnShow, RefreshData, StackRefresh and Refresh all end in FillContent,
 * which redraws the top, the attribute list and the bottom, in that order, from the document's
 * SelectUid and ReforgeDataList. FillBottom records whether any material is short, and the reforge
 * button reads that stored state instead of rechecking the bag.
 */
using System;
using XUtliPoolLib;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class XEquipReforgeHandler:DlgHandlerBase
    {
        protected override string FileName
        {
            get
            {
                return "ItemNew/EquipReforgeHandler";
            }
        }

        /// <summary>
        /// Pool of attribute-row clones made from the AttrTpl template; FillAttrList returns every
        /// row to it before fetching one per entry, so row objects are reused across refreshes.
        /// </summary>
        XUIPool m_attrTplPool= new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        protected override void Init()
        {
            base.Init();
            m_doc = XEquipReforgeDoc.Doc;
            m_closedBtn = PanelObject.transform.Find("Close").GetComponent("XUIButton") as IXUIButton;
            m_helpBtn = PanelObject.transform.Find("Help").GetComponent("XUIButton") as IXUIButton;

            Transform attrTpl = PanelObject.transform.Find("AttrParent/AttrTpl");
            m_attrTplPool.SetupPool(attrTpl.parent.gameObject, attrTpl.gameObject, 3, false);

            Transform topT = PanelObject.transform.Find("Top");
            m_equipItemGo = topT.Find("SmeltItem").gameObject;
            m_tips1Lab = topT.Find("Tips1").GetComponent("XUILabel") as IXUILabel;
            m_tips2Lab = topT.Find("Tips2").GetComponent("XUILabel") as IXUILabel;
            m_scroll = PanelObject.transform.Find("AttrParent").GetComponent<IXUIScrollView>();

            Transform bottomT = PanelObject.transform.Find("Bottom");
            m_reforgeBtn = bottomT.Find("ReforgeBtn").GetComponent("XUIButton") as IXUIButton;
            m_needGoldLab = bottomT.Find("NeedGoldLab").GetComponent("XUILabel") as IXUILabel;
            m_goldIcon = bottomT.Find("NeedGoldLab/Icon").GetComponent<IXUISprite>();

            m_btnRedDot = m_reforgeBtn.gameObject.transform.Find("RedPoint").gameObject;

            // Slots are gathered once from the children of Bottom/Items in child order, so the
            // scene's child order decides which slot shows which material row.
            if(m_itemGoList == null)
            {
                Transform items = bottomT.Find("Items");
                m_itemGoList = new List<GameObject>();
                for(int i = 0; i < items.childCount; ++i)
                {
                    m_itemGoList.Add(items.GetChild(i).gameObject);
                }
            }

            // Set last, after every widget is cached, so the document holds a reference back to a
            // fully initialised panel.
            m_doc.Handler = this;
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedBtn.RegisterClickEventHandler(OnCloseClicked);
            m_helpBtn.RegisterClickEventHandler(OnHelpClicked);

            m_reforgeBtn.RegisterClickEventHandler(OnClickReforge);
        }

        protected override void OnShow()
        {
            base.OnShow();

            // Showing this panel unloads the replace dialog if it is loaded, so that dialog does
            // not stay loaded behind it.
            if(DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.IsLoaded()) { DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.UnLoad(false); }

            RefreshData();
        }

        protected override void OnHide()
        {
            base.OnHide();
            DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.OnPopHandlerSetVisible(false, null);
            DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.StackRefresh();

            // Hiding undoes what RefreshData set up: the equipment list's selection goes back to 0
            // and its item click hook is cleared, so equipment clicks stop reaching
            // OnEquipClicked.
            if(DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
            {
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.SelectEquip(0);
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(null);
            }
            
        }

        public override void OnUnload()
        {
            base.OnUnload();
        }

        #region override function

        public override void RefreshData()
        {
            base.RefreshData();

            // Equipment list clicks are routed to OnEquipClicked only when the selected uid
            // resolves to an EQUIP item and the list exists and is visible; the content is redrawn
            // either way.
            XItem xItem = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectUid);
            if(xItem != null && 
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null && 
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.IsVisible() && 
                xItem.Type == ItemType.EQUIP)
            {
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(OnEquipClicked);
            }
             FillContent();
            
        }

        public override void StackRefresh()
        {
            // Data is refreshed before the base stack refresh runs.
            RefreshData();
            base.StackRefresh();
        }

        #endregion

        /// <summary>
        /// Unlike RefreshData, this only redraws the panel and leaves the equipment list's click
        /// hook untouched.
        /// </summary>
        public void Refresh()
        {
            FillContent();
        }

        #region fill content
        private void FillContent()
        {
            FillTop();
            FillAttrList();
            FillBottom();
        }

        private void FillTop()
        {
            XItem xItem = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectUid);
            // When the selected uid is not in the bag, the error is logged and the method returns
            // before the tips label is filled, yet FillContent still goes on to the attribute list
            // and the bottom.
            if(xItem == null)
            {
                var show = m_doc.SelectUid;
                XSingleton<XDebug>.singleton.AddErrorLog("not find uid : ", show.ToString());
                return;
            }
            XSingleton<XItemDrawerMgr>.singleton.DrawItem(m_equipItemGo, xItem);
            IXUISprite sprite = m_equipItemGo.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            // The icon sprite carries the uid as its ID, which OnSelectedItemClicked reads back to
            // look the item up for the tooltip.
            sprite.ID = m_doc.SelectUid;
            sprite.RegisterSpriteClickEventHandler(OnSelectedItemClicked); // click to show item tool tip
            m_tips1Lab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipReforgeTips1"));

            
            FillTips();

        }

        private void FillTips()
        {
            int max, min;
            // max and min come from the document and fill the two placeholders of
            // EquipReforgeTips2 in that order.
            m_doc.GetTheSameAttrInfo(out max, out min);
            m_tips2Lab.SetText(string.Format(XSingleton<XStringTable>.singleton.GetString("EquipReforgeTips2"), max, min));
        }


        private void FillAttrList()
        {
            // Every row goes back to the pool first, so an empty list leaves no stale rows; the
            // early return below then also skips the scroll reset.
            m_attrTplPool.ReturnAll(false);

            if(m_doc.ReforgeDataList.Count == 0)
            {
                return;
            }

            for(int i = 0; i < m_doc.ReforgeDataList.Count; ++i)
            {
                var tpl = m_attrTplPool.FetchGameObject(false);
                // Rows stack downward by one template height each; with a TplHeight of 40, the row
                // at i = 2 sits at y = -80.
                tpl.transform.localPosition = new Vector3(0, -m_attrTplPool.TplHeight * i, 0);
                FillAttrItem(tpl, m_doc.ReforgeDataList[i], i);
            }

            m_scroll.ResetPosition();
        }

        private void FillAttrItem(GameObject go, EquipReforgeData attr, int index)
        {
            if (attr == null)
            {
                return;
            }

            IXUILabel attrNameLab = go.transform.Find("Name").GetComponent("XUILabel") as IXUILabel;
            string str = string.Format("{0}", XAttributeCommon.GetAttrStr((int)attr.AttrId));
            attrNameLab.SetText(str);
            // The value is wrapped in the attribute's color tag; a non-zero AddPercent appends a
            // second part colored by AddQuality, so a value of 120 with AddPercent 5 reads as 120
            // followed by +5%.
            if(attr.AddPercent != 0)
            {
                str = string.Format("[{0}]{1}[-] [{2}]+{3}%[-]", attr.Color, attr.AttrValue, m_doc.GetAttrColor(attr.AddQuality), attr.AddPercent);
            }
            else
            {
              str = string.Format("[{0}]{1}[-]", attr.Color, attr.AttrValue);  
            }
            
            (go.transform.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(str);
            str = string.Format("{0}/{1}",attr.AttrValue, attr.MaxValue);
            (go.transform.Find("MaxValue").GetComponent("XUILabel") as IXUILabel).SetText(str);

            // Fill ratio of the bar; the 1.0f factor makes the division floating point, so 30 of
            // 120 gives 0.25.
            go.transform.Find("Progress").GetComponent<IXUIProgress>().value = attr.AttrValue*1.0f/attr.MaxValue;
            IXUISprite lockSpr = go.transform.Find("Lock/Lock").GetComponent<IXUISprite>();
            // Both lock sprites store the row index as their ID so the click handlers can find the
            // entry in ReforgeDataList; only the sprite matching IsLock is made visible.
            lockSpr.ID = (ulong)index;
            lockSpr.RegisterSpriteClickEventHandler(OnClickLock);
            lockSpr.SetVisible(attr.IsLock);
            IXUISprite unLockSpr = go.transform.Find("Lock/UnLock").GetComponent<IXUISprite>();
            unLockSpr.ID = (ulong)index;
            unLockSpr.RegisterSpriteClickEventHandler(OnClickUnLock);
            unLockSpr.SetVisible(!attr.IsLock);
        }

        private void FillBottom()
        {
            m_isLackItem = false;
            // Each cost row holds an item id in column 0 and a needed count in column 1. Row 0 is
            // drawn as the label and icon beside the button, and rows from 1 on go into the item
            // slots.
            SeqListRef<uint> refData = m_doc.GetNeedItem(0);
            ulong count = XBagDocument.BagDoc.GetItemCount((int)refData[0, 0]);
            if (refData[0, 1] > count)
            {
                m_isLackItem = true;
                m_lackedItemId = (int)refData[0, 0];
            }

            XUtliPoolLib.ItemList.RowData rdata = XBagDocument.GetItemConf((int)refData[0, 0]);
            if(rdata != null)
            {
                m_goldIcon.SetSprite(rdata.ItemIcon1[0], rdata.ItemAtlas1[0], false, false);
            }
            else
            {
                // With no config row for the item, the icon is left blank.
                m_goldIcon.SetSprite(string.Empty);
            }
            
            m_needGoldLab.SetText(refData[0, 1].ToString());

            for (int i = 0; i < m_itemGoList.Count; ++i )
            {
                // Slot i shows cost row i + 1. With a 3-row table, slots 0 and 1 show rows 1 and
                // 2, and any further slot is drawn empty.
                int index = i+1;
                var go = m_itemGoList[i];
                if (go == null) continue;
                if(index >= refData.Count)
                {

                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, (XUtliPoolLib.ItemList.RowData)null, 0, false);
                }
                else
                {
                    int itemId = (int)refData[index, 0];
                    uint num = refData[index, 1];
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(go, itemId, (int)num, false);
                    count = XBagDocument.BagDoc.GetItemCount(itemId);

                    bool case1 = count >= num;
                    // The lack flag was reset at the top of the method; only the first short row
                    // in order sets m_lackedItemId, since later rows write it only while the flag
                    // is still false.
                    if(!case1)
                    {
                        if(!m_isLackItem)
                            m_lackedItemId = (int)refData[index, 0];
                        m_isLackItem = true;
                    }


                    IXUILabel numLabel = go.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
                    numLabel.gameObject.SetActive(true);
                    if (case1)
                    {
                        numLabel.SetText(string.Format(XStringDefineProxy.GetString("COMMON_COUNT_TOTAL_ENOUGH_FMT"), count, refData[index, 1]));
                    }
                    else
                    {
                        numLabel.SetText(string.Format(XStringDefineProxy.GetString("COMMON_COUNT_TOTAL_NOTENOUGH_FMT"), count, refData[index, 1]));
                    }

                    IXUISprite icon = go.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                    icon.ID = (ulong)refData[index, 0];
                    // A material held in enough quantity opens the common item tooltip on click; a
                    // short one opens the item access view instead.
                    if (case1)
                    {
                        icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
                    }
                    else
                    {
                        icon.RegisterSpriteClickEventHandler(OnGetItemAccess);
                    }
                }
                
            }
        }

        #endregion
        #region btn click event
        private bool OnCloseClicked(IXUIButton btn)
        {
            SetVisible(false);
            return true;
        }

        private bool OnClickReforge(IXUIButton btn)
        {
            // SetButtonCool returns true inside the cooldown, so clicks within m_delayTime of the
            // last accepted click are swallowed before any check.
            if (SetButtonCool(m_delayTime)) return true;
            // Shortage comes from the last FillBottom, not a fresh bag check; when short, the tip
            // names the first short item and no request is sent.
            if(m_isLackItem)
            {
                XSingleton<UiUtility>.singleton.LackItemTips(m_lackedItemId);
                return true;
            }
            m_doc.ReqEquipReforge(m_doc.SelectUid, EquipReforgeReqType.Reforge);
            return true;
        }

        private void OnGetItemAccess(IXUISprite iSp)
        {
            int id = (int)iSp.ID;
            XSingleton<UiUtility>.singleton.ShowItemAccess(id, null, false);
        }

        private void OnSelectedItemClicked(IXUISprite iSp)
        {
            UInt64 uid = iSp.ID;
            XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByUID(uid), null, iSp, false, 0, false);
        }

        /// <summary>
        /// Reached by clicking the visible Lock sprite, so this unlocks the row: the data flag is
        /// cleared and the sprite pair is swapped in place without rebuilding the list.
        /// </summary>
        private void OnClickLock(IXUISprite spr)
        {
            int index = (int)spr.ID;
            if(index < m_doc.ReforgeDataList.Count)
            {
                m_doc.ReforgeDataList[index].IsLock = false;
                spr.transform.parent.Find("UnLock").gameObject.SetActive(true);
                spr.SetVisible(false);
                // Only the cost and the tips are redrawn after a lock change; the attribute rows
                // keep their objects.
                FillBottom();
                FillTips();
            }
        }

        private void OnClickUnLock(IXUISprite spr)
        {
            int lockCount = m_doc.GetLockSlotsCount();
            int max = m_doc.CanMaxLockNum;
            // Locking is refused with a system tip when one more lock would exceed CanMaxLockNum;
            // for example, with a maximum of 2 and two rows already locked.
            if(lockCount + 1 > max)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("EquipReforgeMaxCanLockedTips"), max), "fece00");
                return;
            }
            int index = (int)spr.ID;
            // Indexes outside the current list are ignored.
            if (index < m_doc.ReforgeDataList.Count)
            {
                m_doc.ReforgeDataList[index].IsLock = true;
                spr.transform.parent.Find("Lock").gameObject.SetActive(true);
                spr.SetVisible(false);
                FillBottom();
                FillTips();
            }
        }

        private void OnEquipClicked(IXUISprite iSp)
        {
			m_doc.SelectEquip(iSp.ID);
        }

        private bool OnHelpClicked(IXUIButton button)
        {
            DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_Equip_Reforge);
            return true;
        }


        #endregion

        #region help function
        /// <summary>
        /// Returns true to mean still cooling down, and only an accepted click moves the timestamp.
        /// With a 0.5 s delay, clicks at 10.0, 10.3 and 10.6 seconds are accepted, blocked and
        /// accepted, because 10.6 is measured from 10.0.
        /// </summary>
        private bool SetButtonCool(float time)
        {
            if (Time.realtimeSinceStartup - m_fLastClickBtnTime < time)
                return true;

            m_fLastClickBtnTime = Time.realtimeSinceStartup;
            return false;
        }
        #endregion

        private IXUIButton m_closedBtn;
        private IXUIButton m_helpBtn;
        private IXUIButton m_reforgeBtn;


        private IXUILabel m_tips1Lab;
        private IXUILabel m_tips2Lab;

        private GameObject m_equipItemGo;

        private IXUILabel m_needGoldLab;
        private GameObject m_btnRedDot;

        private List<GameObject> m_itemGoList;

        private IXUISprite m_goldIcon;
        /// <summary>
        /// Reforge button cooldown in seconds, compared against Time.realtimeSinceStartup.
        /// </summary>
        private float m_delayTime = 0.5f;

        private IXUIScrollView m_scroll;
        private XEquipReforgeDoc m_doc;

        /// <summary>
        /// Written by FillBottom and read by OnClickReforge; it is meaningful only while
        /// m_isLackItem is true.
        /// </summary>
        private int m_lackedItemId;
        private bool m_isLackItem;

        private float m_fLastClickBtnTime;
    }
}
