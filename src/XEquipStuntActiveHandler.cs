/*
 * Lists the selected equipment's stunt entries, marks the one that is active, and asks the stunt
 * document to activate a different entry when its row is clicked. FillContent rebuilds the list
 * from the bag item on show, on StackRefresh and through RefreshUI. The close sprite and the OK
 * button both hide the panel and tell the document to refresh its stunt handler.
 */
using System;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class XEquipStuntActiveHandler : DlgHandlerBase
    {
        protected override string FileName
        {
            get
            {
                return "ItemNew/StuntActivationPanel";
            }
        }

        protected override void Init()
        {
            base.Init();
            m_doc = XEquipStuntDoc.Doc;
            m_equipItemGo = PanelObject.transform.Find("EquipItem").gameObject;
            m_emptyLab = PanelObject.transform.Find("Empty").GetComponent<IXUILabel>();
            m_closedSpr = PanelObject.transform.Find("Close").GetComponent<IXUISprite>();
            m_okBtn = PanelObject.transform.Find("BtnOk").GetComponent<IXUIButton>();
            m_tipsLab = PanelObject.transform.Find("T").GetComponent<IXUILabel>();
            Transform childTf = PanelObject.transform.Find("BagPanel");
            // The pool is created when the field is declared and set up once here, with the
            // BagPanel template as the row prefab.
            m_attrPool.SetupPool(childTf.gameObject, childTf.Find("Tpl").gameObject, 3U, false);
            m_emptyLab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStuntActiveTips1"));
            m_tipsLab.SetText(XSingleton<XStringTable>.singleton.GetString("EquipStuntActiveTips3"));
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedSpr.RegisterSpriteClickEventHandler(OnClickClosed);
            m_okBtn.RegisterClickEventHandler(OnClickOk);
        }

        protected override void OnShow()
        {
            base.OnShow();
            FillContent();
        }

        protected override void OnHide()
        {
            base.OnHide();
            if (m_attrPool != null)
{
                m_attrPool.ReturnAll(false);
            }
        }

        public override void OnUnload()
        {
            base.OnUnload();
            if (m_attrPool != null)
{
                m_attrPool.ReturnAll(false);
            }
        }

        public override void RefreshData()
        {
            base.RefreshData();
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            FillContent();
        }

        public void RefreshUI()
        {
            FillContent();
        }

        /// <summary>
        /// Rows are returned to the pool before the item check, so a missing or non-equipment
        /// selection leaves the list empty and the empty label unchanged.
        /// </summary>
        private void FillContent()
        {
            if (m_attrPool != null)
{
                m_attrPool.ReturnAll(false);
            }
            XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid);
            if (itemByUID == null || itemByUID.Type != ItemType.EQUIP)
{
                return;
            }
            XEquipItem xequipItem = itemByUID as XEquipItem;
            // Cached so OnClickCheckBox can ignore clicks on the entry that is already active.
            m_activeIndex = xequipItem.stuntInfo.ActiveIndex;
            for (int i = 0; i < xequipItem.stuntInfo.Tuples.Count; i++)
            {
                XEquipStuntTuple xequipStuntTuple = xequipItem.stuntInfo.Tuples[i];
                GameObject gameObject = m_attrPool.FetchGameObject(false);
                gameObject.transform.localScale = Vector3.one;
                // Rows stack downward from the template's own position, each one TplHeight below
                // the previous one.
                gameObject.transform.localPosition = new Vector3(0f, (float)(-m_attrPool.TplHeight * i), 0f) + m_attrPool.TplPos;
                IXUISprite ixuisprite = gameObject.transform.Find("InfoTpl").GetComponent<IXUISprite>();
                ixuisprite.RegisterSpriteClickEventHandler(OnClickCheckBox);
                ixuisprite.ID = (ulong)i;
                IXUILabel ixuilabel = gameObject.transform.Find("Attr").GetComponent<IXUILabel>();
                BuffTable.RowData buffData = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)xequipStuntTuple.BuffId, (int)xequipStuntTuple.BuffLevel);
                if (buffData != null)
{
					ixuilabel.SetText(buffData.BuffName);
                }
                else
                {
                    ixuilabel.SetText(string.Empty);
                }
                gameObject.transform.Find("Sprite").gameObject.SetActive(xequipItem.stuntInfo.ActiveIndex == i);
            }
            XSingleton<XItemDrawerMgr>.singleton.DrawItem(m_equipItemGo, itemByUID);
            IXUISprite ixuisprite2 = m_equipItemGo.transform.Find("Icon").GetComponent<IXUISprite>();
            // The icon carries the item uid so OnSelectedItemClicked can look the item up again
            // for its tooltip.
            ixuisprite2.ID = itemByUID.uid;
            ixuisprite2.RegisterSpriteClickEventHandler(OnSelectedItemClicked);
            m_emptyLab.SetVisible(xequipItem.stuntInfo.Tuples.Count == 0);
        }

        private void OnClickClosed(IXUISprite spr)
        {
            SetVisible(false);
            m_doc.RefreshStuntHandler();
        }

        private bool OnClickOk(IXUIButton btn)
        {
            SetVisible(false);
            m_doc.RefreshStuntHandler();
            return true;
        }

        /// <summary>
        /// The item is fetched again, and the index is checked against the current tuple count
        /// before the request. The request sends the tuple's Type rather than its row index.
        /// </summary>
        private void OnClickCheckBox(IXUISprite spr)
        {
            int num = (int)spr.ID;
            if (num == m_activeIndex)
            {
                return;
            }
            XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(m_doc.SelectEquipUid);
            if (itemByUID != null && itemByUID.Type == ItemType.EQUIP)
            {
                XEquipItem xequipItem = itemByUID as XEquipItem;
                if (xequipItem.stuntInfo.Tuples.Count > num)
                {
                    m_doc.ReqEquipStunt(m_doc.SelectEquipUid, EquipStuntReqType.Active, xequipItem.stuntInfo.Tuples[num].Type);
                }
            }
        }

        private void OnSelectedItemClicked(IXUISprite iSp)
        {
            ulong itemUUid = iSp.ID;
            XSingleton<UiUtility>.singleton.ShowTooltipDialog(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByUID(itemUUid), null, iSp, false, 0U, false);
        }

        private GameObject m_equipItemGo;
        private XUIPool m_attrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        private XEquipStuntDoc m_doc;
        private IXUISprite m_closedSpr;
        private IXUIButton m_okBtn;
        private IXUILabel m_emptyLab;
        private IXUILabel m_tipsLab;
        private int m_activeIndex;
    }
}
