/*
 * Shows the guild fishing introduction panel: the player's count of the fishing item, a list of
 * reward rows, and buttons to go fishing, open the item's access panel, show help or close. Init
 * finds the widgets and sets up two pools, RegisterEvent wires the clicks, and both OnShow and
 * StackRefresh call Refresh to rebuild the content. Refresh reads the fishing item ID from the
 * global config, then LayoutRewards rebuilds one pooled row per entry of the fishing document's
 * show table. Each row holds pooled item icons, and each icon's sprite ID carries its item ID for
 * the tooltip.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace XMainClient.UI
{
    class GuildFishIntroduceDlg :DlgHandlerBase
    {
        protected override string FileName
        {
            get
            {
                return "Guild/GuildFishDlg";
            }
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
            Refresh();
        }

        XGuildFishingDocument _doc = null;

        /// <summary>
        /// Pool of reward rows, one per show-table entry; emptied and refilled on each layout.
        /// </summary>
        XUtliPoolLib.XUIPool m_rewardPool = new XUtliPoolLib.XUIPool(XUtliPoolLib.XSingleton<XGameUI>.singleton.m_uiTool);

        UILib.IXUIButton m_GoFishingBtn = null;

        UILib.IXUISprite m_BuyStoshesBtn = null;

        UILib.IXUIButton m_CloseBtn = null;

        UILib.IXUISprite m_StoshSp = null;

        UILib.IXUILabel m_StoshNumLabel = null;

        UILib.IXUISprite m_Tips = null;

        XGuildDocument _guildDoc;

        /// <summary>
        /// Must run before RegisterEvent and Refresh, since both use the widgets and pools found
        /// here.
        /// </summary>
        protected override void Init()
        {
            _doc = XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID);
            _guildDoc = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);

            m_GoFishingBtn = base.transform.Find("Bg/Button").GetComponent("XUIButton") as UILib.IXUIButton;
            m_BuyStoshesBtn = base.transform.Find("Bg/Stoshes/BtnAdd").GetComponent("XUISprite") as UILib.IXUISprite;
            m_CloseBtn = base.transform.Find("Bg/Close").GetComponent("XUIButton") as UILib.IXUIButton;
            m_StoshSp = base.transform.Find("Bg/Stoshes/p").GetComponent("XUISprite") as UILib.IXUISprite;
            m_StoshNumLabel = base.transform.Find("Bg/Stoshes").GetComponent("XUILabel") as UILib.IXUILabel;
            m_Tips = base.transform.Find("Bg/Title/Tips").GetComponent("XUISprite") as UILib.IXUISprite;

            GameObject rewardTpl = base.transform.Find("Bg/Bg/ScrollView/RewardTpl").gameObject;
            // The template's parent becomes the pool's container, so new rows are created under
            // the scroll view.
            m_rewardPool.SetupPool(rewardTpl.transform.parent.gameObject, rewardTpl, 4u, false);

            GameObject itemTpl = base.transform.Find("Bg/Bg/ScrollView/ItemTpl").gameObject;
            itemPool.SetupPool(itemTpl.transform.parent.gameObject, itemTpl, 6u, false);

        }
        public override void RegisterEvent()
        {
            m_GoFishingBtn.RegisterClickEventHandler(new UILib.ButtonClickEventHandler(OnGoFishingBtnClicked));
            m_CloseBtn.RegisterClickEventHandler(new UILib.ButtonClickEventHandler(OnCloseBtnClicked));
            m_BuyStoshesBtn.RegisterSpriteClickEventHandler(new UILib.SpriteClickEventHandler(OnBuyStoshesBtnClicked));
            m_Tips.RegisterSpriteClickEventHandler(new UILib.SpriteClickEventHandler(OnTipsClicked));
        }
        /// <summary>
        /// Rebuilds on every show so the item count and reward rows match the current bag and
        /// document state.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            Refresh();
        }
        protected override void OnHide()
        {
            base.OnHide();
        }
        public override void OnUnload()
        {
            base.OnUnload();
        }

        bool OnCloseBtnClicked(UILib.IXUIButton btn)
        {
            SetVisible(false);
            return true;
        }
        bool OnGoFishingBtnClicked(UILib.IXUIButton btn)
        {
            // Outside a guild the click does nothing.
            if(!_guildDoc.CheckInGuild())
            {
                return true;
            }
            // The fishing flag is set before the entry request, so it is already in place when the
            // request is made.
            _guildDoc.EnterForFishing = true;
            _guildDoc.TryEnterGuildScene();
            return true;
        }
        void OnBuyStoshesBtnClicked(UILib.IXUISprite uiSprite)
        {
            XUtliPoolLib.XSingleton<UiUtility>.singleton.ShowItemAccess(XGuildFishingDocument.stoshID, null, false);
        }
        void OnTipsClicked(UILib.IXUISprite uiSprite)
        {
            XMainClient.UI.UICommon.DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_GuildFish);
        }

        void Refresh()
        {
            // Only the first entry [0,0] of the "GuildFishItem" sequence is used, as the item ID
            // for both the icon and the count.
            var seqList = XUtliPoolLib.XSingleton<XUtliPoolLib.XGlobalConfig>.singleton.GetSequenceList("GuildFishItem", false);
            string icon = XBagDocument.GetItemConf(seqList[0,0]).ItemIcon[0];
            m_StoshSp.SetSprite(icon);
            List<XItem> XItemList = null;
            // Only the first stack returned is counted, so items split over several stacks show
            // just the first stack's amount.
            XUtliPoolLib.XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemByItemId(seqList[0,0],out XItemList);
            long count = 0;
            // An empty result leaves the count at 0.
            if (XItemList.Count !=0)
            {
                count = XItemList[0].itemCount;
            }
            m_StoshNumLabel.SetText(count.ToString());
            LayoutRewards();
            // Inside the guild scene the go-fishing button is hidden; elsewhere it is shown.
            if (_guildDoc.CheckInGuildScene())
            {
                m_GoFishingBtn.SetVisible(false);
            }
            else
            {
                m_GoFishingBtn.SetVisible(true);
            }
        }
        /// <summary>
        /// Rows stack downward by the row template height: row i sits at y = -i * TplHeight.
        /// </summary>
        void LayoutRewards()
        {
            m_rewardPool.ReturnAll(true);
            // Both pools are emptied first so the rows and icons of an earlier layout are not left
            // behind.
            itemPool.ReturnAll(true);
            for (int i = 0; i < _doc.GuildFishShow.Table.Length; i++)
            {
                var item = _doc.GuildFishShow.Table[i];
                GameObject clone = m_rewardPool.FetchGameObject(false);
                (clone.transform.Find("Bg/Point/Num").GetComponent("XUILabel") as UILib.IXUILabel).SetText(item.levelID.ToString());
                clone.transform.localPosition = new Vector3(clone.transform.localPosition.x, -i * m_rewardPool.TplHeight, clone.transform.localPosition.z);
                Transform itemPanel = clone.transform.Find("ItemTpl");

                //奖励道具
                for(int j =0;j<item.RewardShowItem.Length;j++)
                {
                    uint itemID = item.RewardShowItem[j];
                    // All rows draw their icons from the same pool.
                    GameObject itemClone = itemPool.FetchGameObject(false);
                    XUtliPoolLib.XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemClone, (int)itemID, 0, false);
                    // Reward icons start at x = -176 and step 90 per icon: j = 0, 1 gives x = -176
                    // and -86.
                    itemClone.transform.localPosition = new Vector3(-176 + 90*j,-i * m_rewardPool.TplHeight , 0);
                    itemClone.transform.localScale = Vector3.one;
                    itemClone.transform.parent = clone.transform;
                    itemClone.transform.GetComponent("XUISprite");
                    UILib.IXUISprite itemSP= itemClone.transform.Find("Icon").GetComponent("XUISprite") as UILib.IXUISprite;
                    // The sprite ID carries the item ID, which OnItemClicked reads back to build
                    // the tooltip.
                    itemSP.ID = itemID;
                    itemSP.RegisterSpriteClickEventHandler(new UILib.SpriteClickEventHandler(OnItemClicked));
                    UILib.IXUILabel label= itemClone.transform.Find("ssssss").GetComponent("XUILabel") as UILib.IXUILabel;
                    // Reward icons hide the "ssssss" label; the icons of the spares loop below
                    // show it with a name text.
                    label.SetVisible(false);
                }
                for (int k = 0; k < item.SparesShow.Length; k++)
                {
                    uint sparesID = item.SparesShow[k];
                    GameObject sparesClone = itemPool.FetchGameObject(false);
                    XUtliPoolLib.XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(sparesClone, (int)sparesID, 0, false);
                    // Spare icons continue after the reward icons: with 2 rewards, spare k = 0
                    // sits at -176 + 180 + 0 = 4.
                    sparesClone.transform.localPosition = new Vector3(-176 + 90 * item.RewardShowItem.Length + 90 * k, -i * m_rewardPool.TplHeight, 0);
                    sparesClone.transform.parent = clone.transform;
                    sparesClone.transform.localScale = Vector3.one;
                    UILib.IXUISprite itemSP = sparesClone.transform.Find("Icon").GetComponent("XUISprite") as UILib.IXUISprite;
                    itemSP.ID = sparesID;
                    itemSP.RegisterSpriteClickEventHandler(new UILib.SpriteClickEventHandler(OnItemClicked));
                    UILib.IXUILabel label = sparesClone.transform.Find("ssssss").GetComponent("XUILabel") as UILib.IXUILabel;
                    label.SetVisible(true);
                    // Each spare icon shows the "GuildFishSparesName" string.
                    label.SetText(XStringDefineProxy.GetString("GuildFishSparesName"));
                }
            }
        }
        /// <summary>
        /// Pool for the item icons of every row, set up in Init from the ItemTpl template.
        /// </summary>
        private XUtliPoolLib.XUIPool itemPool = new XUtliPoolLib.XUIPool(XUtliPoolLib.XSingleton<XGameUI>.singleton.m_uiTool);
        void OnItemClicked(UILib.IXUISprite sp)
        {
            // Builds the item from the ID stored in the sprite during layout; when no item comes
            // back, no tooltip is shown.
            var uiItem = XBagDocument.MakeXItem((int)sp.ID, false);
            if (uiItem != null)
            {
                XUtliPoolLib.XSingleton<UiUtility>.singleton.ShowTooltipDialog(uiItem, (XItem)null, sp, false, 0u, false);
            }
        }
    }
}
