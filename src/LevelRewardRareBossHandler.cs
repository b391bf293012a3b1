/*
 * Builds the result panel for a rare random-boss fight. It reads the rare boss result from the
 * level reward document and shows the killer's name, with the win tip on and the fail tip off. It
 * fills one row of pooled cells with three reward lists in this order: participant, killing team,
 * then killer. Each cell shows the tag of its group. Init must run before OnShow to find the
 * widgets and set up the pool. The back button asks the scene to leave.
 */
using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using UILib;
using XUtliPoolLib;

namespace XMainClient
{
    internal class LevelRewardRareBossHandler:DlgHandlerBase
    {
        private GameObject m_WinTips;
        private GameObject m_FailTips;
        private IXUIList gride;
        /// <summary>
        /// Holds the reward cells cloned from the Item template under Bg/Drop/Grid. The cells are
        /// reused across shows.
        /// </summary>
        private XUIPool m_rewardListPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        IXUIButton m_BtnClose;
        IXUILabel m_KillName;
        protected override string FileName
        {
            get
            {
                return "Battle/LevelReward/LevelRewardRareBossFrame";
            }
        }
        protected override void Init()
        {
            base.Init();
            m_WinTips = transform.Find("Bg/Result/Win").gameObject;
            m_FailTips = transform.Find("Bg/Result/Fail").gameObject;
            gride = transform.Find("Bg/Drop/Grid").GetComponent<IXUIList>();
            Transform Tpl = transform.Find("Bg/Drop/Grid/Item");
            m_rewardListPool.SetupPool(Tpl.parent.gameObject, Tpl.gameObject, 5, false);
            m_BtnClose = transform.Find("Bg/Button/Back").GetComponent<IXUIButton>();
            m_KillName=transform.Find("Bg/Detail/BgRank/Name").GetComponent<IXUILabel>();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_BtnClose.RegisterClickEventHandler(_OnCloseClick);
        }

        protected override void OnShow()
        {
            base.OnShow();
            RandomBossSceneResult roInfo = XDocuments.GetSpecificDocument<XLevelRewardDocument>(XLevelRewardDocument.uuID).RareRandBossResult;
            m_WinTips.SetActive(true);
            m_FailTips.SetActive(false);
            m_KillName.SetText(roInfo.killer_name);
            // j is shared by all three loops, so each list continues the row where the last one
            // stopped. With 2 participant items, 1 team item and 1 killer item, the slots are 0
            // and 1, then 2, then 3.
            int j = 0;
            // Empties the pool first so the new cells take the place of the ones from before.
            m_rewardListPool.ReturnAll(false);
            for (int i = 0; i < roInfo.participant_reward.Count; i++)
            {
                // Flag 3 marks participant rewards, flag 2 the killing team's rewards, and flag 1
                // the killer's rewards.
                CreateRewardDrop(roInfo.participant_reward[i], j,3);
                ++j;
            }
            for (int i = 0; i < roInfo.killteam_reward.Count; i++)
            {
                CreateRewardDrop(roInfo.killteam_reward[i], j, 2);
                ++j;
            }
            for (int i = 0; i < roInfo.killer_reward.Count; i++)
            {
                CreateRewardDrop(roInfo.killer_reward[i], j, 1);
                ++j;
            }

            
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
            if (m_rewardListPool != null)
            {
                m_rewardListPool.ReturnAll(false);
            }
        }

        /// <summary>
        /// Draws one pooled cell at slot i, in template widths from the template's position, and
        /// picks the click handler from the bind flag. It then shows one tag: 1 shows Tag1, 2 shows
        /// Tag2, and 3 shows Tag3. Any other flag leaves all three hidden.
        /// </summary>
        private void CreateRewardDrop(ItemBrief item,int i,int flag)
        {
            Vector3 pos = m_rewardListPool.TplPos;
            float offset = m_rewardListPool.TplWidth;
            GameObject obj = m_rewardListPool.FetchGameObject(false);
            IXUISprite item_photo = obj.transform.Find("Icon").GetComponent<IXUISprite>();
            item_photo.ID = (ulong)(item.itemID);
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(obj, (int)item.itemID, (int)item.itemCount, false);
            obj.transform.localPosition = pos + new Vector3(offset * i, 0, 0);
            if (item.isbind)
            {
                item_photo.RegisterSpriteClickEventHandler(XSingleton<XMainClient.UI.UiUtility>.singleton.OnBindItemClick);
            }
            else
            {
                item_photo.RegisterSpriteClickEventHandler(XSingleton<XMainClient.UI.UiUtility>.singleton.OnItemClick);
            }
            GameObject Tag_KillName = obj.transform.Find("Tag1").gameObject;
            GameObject Tag_KillTeam = obj.transform.Find("Tag2").gameObject;
            GameObject Tag_participant = obj.transform.Find("Tag3").gameObject;
            // All tags are cleared before one is set, so a reused cell never keeps a tag from its
            // last use.
            Tag_KillName.SetActive(false);
            Tag_KillTeam.SetActive(false);
            Tag_participant.SetActive(false);
            switch (flag)
            {
                case 1:
                    Tag_KillName.SetActive(true);
                    break;
                case 2:
                    Tag_KillTeam.SetActive(true);
                    break;
                case 3:
                    Tag_participant.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Returns all cells and lays the list out from slot 0. It sets no tag objects, so a reused
        /// cell keeps whatever tags it had.
        /// </summary>
        private void RefreshReward(List<ItemBrief> item)
        {
            m_rewardListPool.ReturnAll(false);
            Vector3 pos = m_rewardListPool.TplPos;
            float offset = m_rewardListPool.TplWidth;
            for (int i = 0; i < item.Count; ++i)
            {
                GameObject obj = m_rewardListPool.FetchGameObject(false);
                IXUISprite item_photo = obj.transform.Find("Icon").GetComponent<IXUISprite>();
                item_photo.ID = (ulong)(item[i].itemID);
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(obj, (int)item[i].itemID, (int)item[i].itemCount, false);
                obj.transform.localPosition = pos + new Vector3(offset * i, 0, 0);
                if (item[i].isbind)
                {
                    item_photo.RegisterSpriteClickEventHandler(XSingleton<XMainClient.UI.UiUtility>.singleton.OnBindItemClick);
                }
                else
                {
                    item_photo.RegisterSpriteClickEventHandler(XSingleton<XMainClient.UI.UiUtility>.singleton.OnItemClick);
                }

            }
        }

        /// <summary>
        /// Asks the scene to leave and returns true from the click handler.
        /// </summary>
        private bool _OnCloseClick(IXUIButton btn)
        {
            XSingleton<XScene>.singleton.ReqLeaveScene();
            return true;
        }
    }
}
