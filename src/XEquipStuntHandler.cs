/*
 * Runs the stunt (remould) frame for one piece of equipment, identified by
 * XEquipStuntDoc.SelectEquipUid. The frame shows that equipment's stunt tuples, the chosen
 * material, and the currency and stone it costs, and sends a Remould request. Init registers this
 * handler as the document's Handler, builds four child panels, and unloads them in OnUnload. While
 * the frame is shown, RefreshData hooks item clicks in ItemSystemDlg's equip list so that a click
 * changes the selection, and OnHide removes that hook. FillContent calls FillEquipItem, FillAttr
 * and FillChangeTuple in turn; FillChangeTuple sets m_lackCurrencyId, which OnClickEquipStunt
 * reads, so it must run before the button is pressed.
 */
using System;
using XUtliPoolLib;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XEquipStuntHandler : DlgHandlerBase
    {
        /// <summary>
        /// Shared document that holds the selected equipment uid and the selected material; Init
        /// points its Handler back at this instance.
        /// </summary>
        private XEquipStuntDoc m_doc;
        private XEquipStuntPreviewHandler m_previewHandler;
        private XEquipStuntBagHandler m_bagHandler;
        private XEquipStuntResultHandler m_resultHandler;
        private XEquipStuntActiveHandler m_activeHandler;
        
        /// <summary>
        /// Host for the bag, active and result child panels; the preview panel is attached to
        /// Bg/AttrPanel instead.
        /// </summary>
        private Transform m_parent;

        private IXUIButton m_helpBtn;
        private IXUIButton m_closedBtn;
        private IXUISprite m_activeStuntBtn;
        private IXUIButton m_reforgeStuntBtn;

        private IXUILabel m_needCurrencyLab;
        private IXUILabel m_tips1Lab;
        private IXUILabel m_tips2Lab;

        private IXUISprite m_selectSpr;
        private IXUISprite m_previewSpr;
        private IXUISprite m_needCurrencySpr;
        private IXUISprite m_equipItemSpr;
        
        private GameObject m_equipItem;
        private GameObject m_materialItem;
        private GameObject m_poolParent;
        private GameObject m_selectLabGo;

        /// <summary>
        /// Zero means nothing is lacking. Otherwise it holds the id of the currency or stone the
        /// player is short of, and OnClickEquipStunt blocks the request. When both are short, the
        /// stone id wins because FillChangeTuple assigns it last.
        /// </summary>
        private int m_lackCurrencyId;
        /// <summary>
        /// Pool of stunt rows under Enchant/StuntList, set up in Init from the Tpl child and
        /// refilled by FillAttr.
        /// </summary>
        private XUIPool m_attrTplPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        protected override string FileName
        {
            get
            {
                return "ItemNew/StuntFrame";
            }
        }

        protected override void Init()
        {
            base.Init();
            m_doc = XEquipStuntDoc.Doc;
            // Gives the shared document a reference to this frame.
            m_doc.Handler = this;


            Transform bgRoot = PanelObject.transform.Find("Bg");
            m_parent = bgRoot.Find("Parent");

            m_closedBtn = bgRoot.Find("Close").GetComponent<IXUIButton>();
            m_helpBtn = bgRoot.Find("Help").GetComponent<IXUIButton>();
            m_activeStuntBtn = bgRoot.Find("BtnActivation").GetComponent<IXUISprite>();
            m_reforgeStuntBtn = bgRoot.Find("BtnOK").GetComponent<IXUIButton>();
            m_selectSpr = bgRoot.Find("SelectFrame/Select").GetComponent<IXUISprite>();
            m_previewSpr = bgRoot.Find("Preview").GetComponent<IXUISprite>();
            m_needCurrencyLab = bgRoot.Find("Cost").GetComponent<IXUILabel>();
            m_needCurrencySpr = bgRoot.Find("Cost/Icon").GetComponent<IXUISprite>();
            m_tips1Lab = bgRoot.Find("Enchant/NoBeforeAttr").GetComponent<IXUILabel>();
            m_tips2Lab = bgRoot.Find("AttrTip/T2").GetComponent<IXUILabel>(); 
            m_equipItemSpr = bgRoot.Find("EquipItem/Icon").GetComponent<IXUISprite>();
            m_selectLabGo = bgRoot.Find("SelectFrame/T").gameObject;

            m_equipItem = bgRoot.Find("EquipItem").gameObject;
            m_materialItem = bgRoot.Find("MaterialItem").gameObject;
            Transform StuntListTran = bgRoot.Find("Enchant/StuntList");
            m_poolParent = StuntListTran.gameObject;
            Transform attrTran = StuntListTran.Find("Tpl");
            m_attrTplPool.SetupPool(StuntListTran.gameObject, attrTran.gameObject, 3, false);

            // The bag, active and result panels are parented under m_parent. The preview panel
            // uses the AttrPanel object and a different argument order.
            EnsureCreate(ref m_bagHandler,m_parent,false,this);
            EnsureCreate(ref m_previewHandler, PanelObject.transform.Find("Bg/AttrPanel").gameObject,this,false);
            EnsureCreate(ref m_activeHandler, m_parent, false, this);
            EnsureCreate(ref m_resultHandler, m_parent,false,this);

            // The first tip goes through ReplaceReturn before it is shown; the second tip is shown
            // as the string table returns it.
            m_tips1Lab.SetText(XSingleton<UiUtility>.singleton.ReplaceReturn(XSingleton<XStringTable>.singleton.GetString("EquipStuntTips1")));
            m_tips2Lab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStuntTips2"));
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedBtn.RegisterClickEventHandler(OnCloseClicked);
            m_helpBtn.RegisterClickEventHandler(OnHelpClicked);
            m_activeStuntBtn.RegisterSpriteClickEventHandler(OnClickActive);
            m_reforgeStuntBtn.RegisterClickEventHandler(OnClickEquipStunt);
            m_equipItemSpr.RegisterSpriteClickEventHandler(OnSelectedItemClicked);
            m_previewSpr.RegisterSpriteClickEventHandler(OnClickPreviewtSpr);
            m_selectSpr.RegisterSpriteClickEventHandler(OnClickSelectSpr);
        }

        protected override void OnShow()
        {
            base.OnShow();
            RefreshData();
        }

        protected override void OnHide()
        {
            base.OnHide();
            // Resets ItemSystemDlg when the frame closes: it hides the pop handler and refreshes
            // the stack. If the equip handler exists, it clears its selection and removes the
            // OnEquipClicked callback that RefreshData installed, so list clicks stop changing the
            // stunt selection.
            DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.OnPopHandlerSetVisible(false);
            DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.StackRefresh();

            if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
            {
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.SelectEquip(0);
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(null);
            }
        }

        public override void OnUnload()
        {
            base.OnUnload();
            EnsureUnload(ref m_bagHandler);
            EnsureUnload(ref m_previewHandler);
            EnsureUnload(ref m_resultHandler);
            EnsureUnload(ref m_activeHandler);
        }

        public override void RefreshData()
        {
            base.RefreshData();
            // The click hook is installed only when the selected uid resolves to an item, the
            // equip handler exists and is visible, and the item is equipment. FillContent runs in
            // every case and returns early by itself for non-equipment.
            if (XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid) != null )
            {
                XItem item = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid);

                if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null
                && DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.IsVisible()
                && item.Type == ItemType.EQUIP)
                {
                    DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.RegisterItemClickEvents(OnEquipClicked);
                }
            }
            FillContent();
        }

        public override void StackRefresh()
        {
            // Refreshes this frame's own data before the base stack refresh runs.
            RefreshData();
            base.StackRefresh();
        }

        public void RefreshResultHandler()
        {
            // The null check covers calls that arrive before Init has created the child. If the
            // child is already open it is redrawn; otherwise SetVisible(true) opens it, and its
            // OnShow draws it.
            if (null == m_resultHandler)
            {
                return;
            }

            if (m_resultHandler.IsVisible())
            {
                m_resultHandler.RefreshUI();
            }
            else
            {
                m_resultHandler.SetVisible(true);
            }

        }

        public void RefreshActiveHandler()
        {
            if (null == m_activeHandler)
            {
                return;
            }

            // Uses the same open-or-redraw pattern as RefreshResultHandler, for the active panel.
            if (m_activeHandler.IsVisible())
            {
                m_activeHandler.RefreshUI();
            }
            else
            {
                m_activeHandler.SetVisible(true);
            }
        }

        public void RefreshUI()
        {
            FillContent();
        }

        private void FillContent()
        {
            //装备
            XItem item = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid);
            // Returning here leaves whatever the panel last showed on screen.
            if (item == null || item.Type != ItemType.EQUIP)
            {
                return;
            }
            FillEquipItem(item);

            //属性信息
            FillAttr(item as XEquipItem);

            //材料
            FillChangeTuple();

        }

  

        private void FillEquipItem(XItem item)
        {
            XSingleton<XItemDrawerMgr>.singleton.DrawItem(m_equipItem, item);
            IXUISprite iconSprite = m_equipItem.transform.Find("Icon").GetComponent<IXUISprite>();
            // The uid is stored on the icon so OnSelectedItemClicked can look the item up for its
            // tooltip.
            iconSprite.ID = m_doc.SelectEquipUid;
        }

        private void FillAttr(XEquipItem equip)
        {
            // All rows go back to the pool first, so the visible row count matches the current
            // tuple count.
            m_attrTplPool.ReturnAll(false);
            if (equip.stuntInfo.Tuples.Count == 0) 
            {
                m_poolParent.gameObject.SetActive(false);
                m_tips1Lab.SetVisible(true);
            }
            else
            {
                m_tips1Lab.SetVisible(false);
                m_poolParent.gameObject.SetActive(true);

                for (int i = 0; i < equip.stuntInfo.Tuples.Count; i++)
                {
                    GameObject go = m_attrTplPool.FetchGameObject(false);
                    // Rows stack downward from the template. For example, with TplHeight 40, the
                    // row at i = 2 sits 80 units below TplPos.
                    go.transform.localPosition = m_attrTplPool.TplPos + new Vector3(0, -m_attrTplPool.TplHeight * i);

                    XEquipStuntTuple tuple = equip.stuntInfo.Tuples[i];
                    IXUILabel desLab = go.transform.Find("BeforeAttr").GetComponent<IXUILabel>();

                    // Buff id and level are cast to int for the lookup; an unknown buff leaves the
                    // row label empty.
                    var attrBuff = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)tuple.BuffId, (int)tuple.BuffLevel);
                    if (attrBuff != null)
                    {
                        desLab.SetText(attrBuff.BuffName);
                    }
                    else
                    {
                        desLab.SetText(string.Empty);
                    }

                    // The marker shows only on the row whose index equals ActiveIndex; an
                    // ActiveIndex outside the list marks no row.
                    go.transform.Find("Sprite").gameObject.SetActive(equip.stuntInfo.ActiveIndex == i);
                }
            }    
        }

        private void FillChangeTuple()
        {
            // The selected material may be null. DrawItem is still called so the slot gets
            // redrawn, and the select hint shows exactly when no material is chosen.
            XItem item = m_doc.GetSelectItem();
            
      
            XSingleton<XItemDrawerMgr>.singleton.DrawItem(m_materialItem, item);
            ((m_equipItem.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite)).ID = m_doc.SelectEquipUid;
            m_selectLabGo.SetActive(item == null);

            // Cleared before the checks so a shortage from an earlier selection does not block a
            // later request.
            m_lackCurrencyId = 0;
            //材料不足检查
            if (item == null || item.itemConf == null)
            {
                m_needCurrencyLab.SetVisible(false);   
            }
            else
            {
                // Without a config row for the material, the cost label is hidden and no currency
                // check is made.
                EquipStunt.RowData openStuntConf = m_doc.GetEquipStuntRow((uint)item.itemID);
                if (openStuntConf == null)
                {
                    m_needCurrencyLab.SetVisible(false);
                }
                else
                {
                    m_needCurrencyLab.SetVisible(true);
                    // NeedCurrency holds the currency id at index 0 and the amount at index 1. For
                    // example, with need 500 and have 300, the label shows 500 in red and
                    // m_lackCurrencyId becomes the currency id.
                    UInt32 currencyId = openStuntConf.NeedCurrency[0];
                    UInt32 needCount = openStuntConf.NeedCurrency[1];
                    UInt64 hasCount = XBagDocument.BagDoc.GetItemCount((int)currencyId);
                    if (needCount > hasCount)
                    {
                        m_lackCurrencyId = (int)currencyId;
                        m_needCurrencyLab.SetText(string.Format("[ff0000]{0}[-]", needCount));
                    }
                    else
                    {
                        m_needCurrencyLab.SetText(string.Format("[00ff00]{0}[-]", needCount));
                    }

                    ItemList.RowData itemTable = XBagDocument.GetItemConf((int)currencyId);
                    if (itemTable != null)
                    {
                        m_needCurrencySpr.SetSprite(itemTable.ItemIcon1[0], itemTable.ItemAtlas1[0]);
                    }
                }
            }

            // Stone check: the label reads have/need. For example, 1/3 shows the 1 in red and sets
            // m_lackCurrencyId to the material's own item id, replacing any currency id set above.
            if (item != null)
            {
                EquipStunt.RowData openStuntConf = m_doc.GetEquipStuntRow((uint)item.itemID);
                IXUILabel needStontLab = m_materialItem.transform.Find("Num").GetComponent<IXUILabel>();
                needStontLab.SetVisible(true);
                if (openStuntConf != null)
                {
                    UInt64 hasCount = XBagDocument.BagDoc.GetItemCount(item.itemID);
                    UInt32 needCount = openStuntConf.NeedStontCount;
                    if (needCount > hasCount)
                    {
                        m_lackCurrencyId = item.itemID;
                        needStontLab.SetText(string.Format("[ff0000]{0}[-]/{1}", hasCount, needCount));
                    }
                    else
                    {
                        needStontLab.SetText(string.Format("[00ff00]{0}[-]/{1}", hasCount, needCount));
                    }
                }
                else
                {
                    // No config row for this material leaves the count blank, and m_lackCurrencyId
                    // stays 0.
                    needStontLab.SetText(string.Empty);
                }
            }
           
        }

        private bool OnCloseClicked(IXUIButton btn)
        {
            SetVisible(false);
            return true;

        }

        private void OnClickActive(IXUISprite btn)
        {
            m_activeHandler.SetVisible(true);
        }

        private bool OnClickEquipStunt(IXUIButton btn)
        {
            // Checks run in order: a material must be chosen, the document must allow the stunt,
            // and nothing may be lacking. Only then is the Remould request sent with the equipment
            // uid and the material item id.
            XItem item = m_doc.GetSelectItem();
            if (item == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("EquipStuntNoStuntStone"), "fece00");
                return false;
            }
            if (!m_doc.IsCanStunt())
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("EquipStuntHadThisAttr"), "fece00");
                return false;
            }

            if (m_lackCurrencyId != 0)
            {
                XSingleton<UiUtility>.singleton.LackItemTips(m_lackCurrencyId);
                return false;
            }

            m_doc.ReqEquipStunt(m_doc.SelectEquipUid, EquipStuntReqType.Remould, (uint)item.itemID);
            return true;

        }

        private void OnSelectedItemClicked(IXUISprite iSp)
        {
            ulong uid = iSp.ID;
            XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByUID(uid), null, iSp);
        }

        private void OnEquipClicked(IXUISprite iSp)
        {
            // Only changes the document's selected equipment; this method itself redraws nothing.
            m_doc.SelectEquip(iSp.ID);
        }

        private bool OnHelpClicked(IXUIButton button)
        {
            DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_Equip_Stunt);
            return true;
        }

        private void OnClickSelectSpr(IXUISprite spr)
        {
            m_bagHandler.SetVisible(true);
        }

        private void OnClickPreviewtSpr(IXUISprite spr)
        {
            // The preview opens only when a material id above zero is selected; otherwise a tip is
            // shown.
            if (m_doc.SelectItemId > 0)
            {
                m_previewHandler.SetVisible(true);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("EquipStuntNoStuntStone"), "fece00");            
            }
        }

    }
}
