/*
 * Shows the outcome of a remould. It draws the equipment again, lists its stunt tuples with a New
 * marker on the tuple of the document's NewStuntType, and shows the currency and stone cost of
 * another attempt. FillContent runs on show and through RefreshUI. FillBottom sets
 * m_lackCurrencyId, which the continue button reads before it sends another Remould request.
 * Closing the panel asks the document to refresh the stunt frame.
 */
using System;
using XUtliPoolLib;
using UILib;
using UnityEngine;
using XMainClient.UI;

namespace XMainClient
{
    internal class XEquipStuntResultHandler : DlgHandlerBase
    {
        private XEquipStuntDoc m_doc;
        private IXUISprite m_closedSpr;
        private IXUISprite m_accessSpr;
        private IXUIButton m_continueBtn;

        private IXUILabel m_tips1Lab;
        private IXUILabel m_tips2Lab;
        private IXUILabel m_costLab;
        private IXUISprite m_costIconSpr;
        private IXUILabel m_stoneLab;
        private IXUISprite m_stoneIconSpr;

        private GameObject m_equipItemGo;
        /// <summary>
        /// Zero means the next attempt is affordable; otherwise it holds the currency or stone id
        /// that is short. Only FillBottom sets it.
        /// </summary>
        private int m_lackCurrencyId;

       private XUIPool m_attrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

       protected override string FileName
       {
           get
           {
               return "ItemNew/StuntResultPanel";
           }
       }


       protected override void Init()
        {
            base.Init();
            m_doc = XEquipStuntDoc.Doc;

            Transform root= PanelObject.transform;
            m_equipItemGo = root.Find("Top/EquipItem").gameObject;
            m_closedSpr = root.Find("Close").GetComponent<IXUISprite>();
            m_tips1Lab = root.Find("Tip1").GetComponent<IXUILabel>();
            m_tips2Lab = root.Find("Tip2").GetComponent<IXUILabel>();
            m_continueBtn = root.Find("Bottom/BtnOK").GetComponent<IXUIButton>();
            m_accessSpr = root.Find("Bottom/BtnGet").GetComponent<IXUISprite>();
            m_costLab = root.Find("Bottom/Cost").GetComponent<IXUILabel>();
            m_costIconSpr = root.Find("Bottom/Cost/Icon").GetComponent<IXUISprite>();
            m_stoneLab = root.Find("Bottom/CostStone").GetComponent<IXUILabel>();
            m_stoneIconSpr = root.Find("Bottom/CostStone/Icon").GetComponent<IXUISprite>();
            

            //属性池
            Transform attrParent = PanelObject.transform.Find("Detail");
            // Detail/Tpl is the row template; rows are fetched per tuple in FillAttr and returned
            // on hide and unload.
            m_attrPool.SetupPool(attrParent.gameObject, attrParent.Find("Tpl").gameObject, 3, false);

            m_tips1Lab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStyuntTips1"));
            m_tips2Lab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStyuntTips2"));

        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedSpr.RegisterSpriteClickEventHandler(OnClickClosed);
            m_accessSpr.RegisterSpriteClickEventHandler(OnGetItemAccess);
            m_continueBtn.RegisterClickEventHandler(OnClickEquipStunt);
        }

  

        protected override void OnShow()
        {
            base.OnShow();
            FillContent();
        }

        protected override void OnHide()
        {
            base.OnHide();

            // Returning the rows here means a later show always rebuilds them from the current
            // tuples.
            if (null != m_attrPool)
            {
                m_attrPool.ReturnAll();
            }
        }

        public override void OnUnload()
        {
            base.OnUnload();
            if (null != m_attrPool)
            {
                m_attrPool.ReturnAll();
            }
        }

        public override void RefreshData()
        {
            base.RefreshData();

        }

        public override void StackRefresh()
        {
            base.StackRefresh();

        }

        public void RefreshUI()
        {
            FillContent();
        }

        private void FillContent()
        {
            //装备
            XItem item = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid);
            if (item == null || item.Type != ItemType.EQUIP)
            {
                return;
            }
            XEquipItem equip = item as XEquipItem;

            XSingleton<XItemDrawerMgr>.singleton.DrawItem(m_equipItemGo, item);
            IXUISprite iconSprite = m_equipItemGo.transform.Find("Icon").GetComponent<IXUISprite>();
            iconSprite.ID = item.uid;
            // The click handler is registered again on every fill, always pointing at the
            // equipment uid drawn here.
            iconSprite.RegisterSpriteClickEventHandler(OnSelectedItemClicked);

            //属性
            FillAttr(equip);

            //底部
            FillBottom(equip);


        }

  
        private void FillAttr(XEquipItem equip)
        {
            if (null != m_attrPool)
            {
                m_attrPool.ReturnAll();
            }

            // Keeps the buff id and level of the last tuple whose Type equals NewStuntType. If no
            // tuple matches, both stay 0.
            int newAttrId = 0;
            int newAttrLv = 0;
            for (int i = 0; i < equip.stuntInfo.Tuples.Count; i++)
            {
                var tuple = equip.stuntInfo.Tuples[i];
                if (tuple.Type == m_doc.NewStuntType)
                {
                    newAttrId = (int)tuple.BuffId;
                    newAttrLv = (int)tuple.BuffLevel;
                }
            }

            for (int i = 0; i < equip.stuntInfo.Tuples.Count;i++)
            {
                XEquipStuntTuple tuple = equip.stuntInfo.Tuples[i];

                GameObject go = m_attrPool.FetchGameObject();
                go.transform.localScale = Vector3.one;
                // Rows stack downward by TplHeight from the template. For example, i = 1 with
                // height 40 sits 40 units below TplPos.
                go.transform.localPosition = new Vector3(0, (float)(-m_attrPool.TplHeight * i)) + m_attrPool.TplPos;
                IXUILabel desLab = go.transform.Find("AttrAfter").GetComponent<IXUILabel>();

                var attrBuff = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)tuple.BuffId, (int)tuple.BuffLevel);
                if (attrBuff != null)
                {
                    desLab.SetText(attrBuff.BuffName);
                }
                else
                {
                    desLab.SetText(string.Empty);
                }

                GameObject newGo = go.transform.Find("New").gameObject;
                // The New marker compares buff id and level rather than position, so every tuple
                // with that exact pair is marked.
                newGo.SetActive(newAttrId == tuple.BuffId && newAttrLv == tuple.BuffLevel);
                
            }
        }

        private void FillBottom(XEquipItem equip)
        {
            // Reset first. If no material is selected, the method returns with the labels
            // unchanged and the request unblocked by a shortage.
            m_lackCurrencyId = 0;
            XItem stuntItem = m_doc.GetSelectItem();
            if (stuntItem == null || stuntItem.itemConf == null)
            {
                return;
            }

            //魔晶
            EquipStunt.RowData openStuntConf = m_doc.GetEquipStuntRow((uint)stuntItem.itemID);
            if (openStuntConf != null)
            {
                // For example, with NeedCurrency {id, 200} and 150 held, the cost shows 200 in red
                // and m_lackCurrencyId becomes that id.
                UInt32 currencyId = openStuntConf.NeedCurrency[0];
                UInt32 needCount = openStuntConf.NeedCurrency[1];
                UInt64 hasCount = XBagDocument.BagDoc.GetItemCount((int)currencyId);
                if (needCount > hasCount)
                {
                    m_lackCurrencyId = (int)currencyId;
                    m_costLab.SetText(string.Format("[ff0000]{0}[-]", needCount));
                }
                else
                {
                    m_costLab.SetText(string.Format("[00ff00]{0}[-]", needCount));
                }

                ItemList.RowData itemTable = XBagDocument.GetItemConf((int)currencyId);
                if (itemTable != null)
                {
                    m_costIconSpr.SetSprite(itemTable.ItemIcon1[0], itemTable.ItemAtlas1[0]);
                }
                    
                //重铸石
                needCount = openStuntConf.NeedStontCount;
                // The stone is counted by the material's own item id. If it is short, that id
                // replaces any currency id set above, so the lack tip names the stone.
                hasCount = XBagDocument.BagDoc.GetItemCount(stuntItem.itemID);
                if (needCount > hasCount)
                {
                    m_lackCurrencyId = stuntItem.itemID;
                    m_stoneLab.SetText(string.Format("[ff0000]{0}[-]/{1}", hasCount, needCount));
                }
                else
                {
                    m_stoneLab.SetText(string.Format("[00ff00]{0}[-]/{1}", hasCount, needCount));
                }

                // The stone icon uses the material's ItemIcon and ItemAtlas, while the currency
                // icon above uses ItemIcon1 and ItemAtlas1 from its item table row.
                m_stoneIconSpr.SetSprite(stuntItem.itemConf.ItemIcon[0], stuntItem.itemConf.ItemAtlas[0]);
                // OnGetItemAccess casts this ID back to int to open the material's access window.
                m_accessSpr.ID = (ulong)m_doc.SelectItemId;

            }
            else
            {
                m_costLab.SetText(string.Empty);
                m_stoneLab.SetText(string.Empty);
            }
        }

        void OnClickClosed(IXUISprite spr)
        {
            SetVisible(false);
            // Closes first, then has the document refresh the main stunt frame so it reflects the
            // new tuples.
            m_doc.RefreshStuntHandler();
        }

        private void OnSelectedItemClicked(IXUISprite iSp)
        {
            ulong uid = iSp.ID;
            XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByUID(uid), null, iSp);
        }

        private bool OnClickEquipStunt(IXUIButton btn)
        {
            XItem item = m_doc.GetSelectItem();
            if (item == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("EquipStuntNoStuntStone"), "fece00");
                return false;
            }

            if (m_lackCurrencyId != 0)
            {
                XSingleton<UiUtility>.singleton.LackItemTips(m_lackCurrencyId);
                return false;
            }

            // Unlike the main frame, this path doesn't check IsCanStunt. It
            // relies on FillBottom having run for the current selection.
            m_doc.ReqEquipStunt(m_doc.SelectEquipUid, EquipStuntReqType.Remould, (uint)item.itemID);
            return true;

        }

        private void OnGetItemAccess(IXUISprite iSp)
        {
            // The sprite ID was set in FillBottom to the selected material id; the narrowing cast
            // back to int assumes that id fits.
            int itemId = (int)iSp.ID;
            XSingleton<UiUtility>.singleton.ShowItemAccess(itemId);
        }
    }
}
