/*
 * Lists the master-level reward rows from the document's master table, each with its required
 * total star count, the items it gives and a claim button, and sends a claim request when that
 * button is pressed. The list is rebuilt on every show. A row's state comes from BaseInfo:
 * allstarcount decides whether it is reached, and master_item_give_level holds the levels already
 * claimed.
 */
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class MonsterMasterRewardView : DlgHandlerBase
    {
        private XMonsterPetDocument m_doc;
        private XUIPool m_rewardPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        private XUIPool m_itemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        protected override void Init() 
        {
            base.Init();
            m_doc = XMonsterPetDocument.Doc;
            Transform tpl = transform.Find("Bg/Bg/ScrollView/RewardTpl");
            m_rewardPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 5, false);
            Transform itemtpl = transform.Find("Bg/Bg/ScrollView/Item");
            m_itemPool.SetupPool(itemtpl.parent.gameObject, itemtpl.gameObject, 4, false);
            IXUISprite closeBtn = transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;
            closeBtn.RegisterSpriteClickEventHandler(OnCloseBtnClicked);
        }
        public override void RegisterEvent() 
        {
            base.RegisterEvent();
        }

        public override void UnRegisterEvent() 
        {
            base.UnRegisterEvent();
        }

        protected override void OnShow() 
        {
            base.OnShow();
            RefreshMasterLevelReward();
        }

        protected override void OnHide() 
        {
            base.OnHide();
        }

        void OnCloseBtnClicked(IXUISprite sp)
        {
            SetVisible(false);
        }

        public void RefreshMasterLevelReward()
        {
            // Does nothing without BaseInfo. Both pools are emptied first so a rebuild leaves no
            // old rows behind.
            if (m_doc.BaseInfo ==null)
            {
                return;
            }

            m_rewardPool.ReturnAll(true);
            m_itemPool.ReturnAll(true);
           
            List<uint> getList = m_doc.BaseInfo.master_item_give_level;
            uint totalMasterLevel = m_doc.BaseInfo.allstarcount;
            FollowerMaster.RowData[] masterTable = m_doc.GetMasterTable();
            for (int i = 0; i < masterTable.Length; i++)
            {
                GameObject obj = m_rewardPool.FetchGameObject(false);
                // Rows stack downwards by the template height: row 2 sits at -2*height.
                obj.transform.localPosition = new Vector3(0, -m_rewardPool.TplHeight * i, 0);
                IXUILabel level = obj.transform.Find("Bg/Point/Level").GetComponent("XUILabel") as IXUILabel;
                level.SetText(masterTable[i].needstar.ToString());
                IXUISprite getBtn = obj.transform.Find("Bg/Button").GetComponent("XUISprite") as IXUISprite;
                getBtn.ID = masterTable[i].level;
                getBtn.RegisterSpriteClickEventHandler(OnGetRewardBtnClicked);
                // The claim button carries the row's level and shows only if that level is
                // unclaimed and needstar does not exceed allstarcount. Example: needstar 30 with
                // 25 stars keeps it hidden and shows UnReach; once the level is claimed it is
                // hidden and Reach shows.
                getBtn.SetVisible(!getList.Contains(masterTable[i].level)&&!(masterTable[i].needstar>totalMasterLevel));
                ((IUIRect)getBtn).transform.Find("RedPoint").gameObject.SetActive(m_doc.CheckRewardRedPoint());

                obj.transform.Find("Bg/UnReach").gameObject.SetActive((masterTable[i].needstar > totalMasterLevel));
                obj.transform.Find("Bg/Reach").gameObject.SetActive(getList.Contains(masterTable[i].level));

                int k = 0;
                List<DropList.RowData> list = new List<DropList.RowData>();
                // The row's items come from the drop configuration referenced by giveitem.
                XBagDocument.TryGetDropConfLimitByLevel(masterTable[i].giveitem, ref list);
                for (int j = 0; j < list.Count; j++)
                {
                    GameObject items = m_itemPool.FetchGameObject(false);
                    IXUISprite icon = items.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                    icon.ID = (ulong)list[j].ItemID;
                    icon.RegisterSpriteClickEventHandler(OnIconClicked);
                    // All items share the ScrollView parent, so they are placed by row. Item j of
                    // row i goes to x = -176 + j*item width (k is 0 here) and y = 191 - i*row
                    // height.
                    items.transform.localPosition = new Vector3(-176 + (k + j) * m_itemPool.TplWidth, 191 - m_rewardPool.TplHeight * i, 0);
                    XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(items, list[j].ItemID, list[j].ItemCount, true);
                }
                k += list.Count;
            }        
        }

        void OnGetRewardBtnClicked(IXUISprite sp)
        {
            // The button ID is the master level, which is what the claim request sends.
            m_doc.SendGetReward((uint)sp.ID);
        }

        void OnIconClicked(IXUISprite sp)
        {
            XSingleton<UiUtility>.singleton.ShowItemAccess((int)sp.ID);
        }
    }
}
