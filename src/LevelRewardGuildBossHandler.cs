/*
 * Builds the result panel shown after a guild random-boss fight. When shown, it reads the guild
 * boss result from the level reward document and shows the killing guild's name. It sets the win
 * tip on and the fail tip off, shows the guild rank and the player's rank, and lays the guild
 * reward items out in one row of pooled cells. Init must run first, because it finds every widget
 * and sets up the pool that OnShow and the reward methods draw from. The back button asks the
 * scene to leave.
 */
using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using UILib;

namespace XMainClient
{
    internal class LevelRewardGuildBossHandler:DlgHandlerBase
    {
        private GameObject m_WinTips;
        private GameObject m_FailTips;
        private IXUIList gride;
        /// <summary>
        /// Holds the reward cells cloned from the grid's Item template. The cells are reused, so
        /// every display pass returns them all before fetching new ones.
        /// </summary>
        private XUIPool m_rewardListPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        IXUIButton m_BtnClose;
        IXUILabel m_KillGuildName;
        protected override string FileName
        {
            get
            {
                return "Battle/LevelReward/LevelRewardGuildBossFrame";
            }
        }
        protected override void Init()
        {
            base.Init();
            m_WinTips = transform.Find("Bg/Result/Win").gameObject;
            m_FailTips = transform.Find("Bg/Result/Fail").gameObject;
            gride = transform.Find("Bg/Detail/Drop/Grid").GetComponent<IXUIList>();
            Transform Tpl = transform.Find("Bg/Detail/Drop/Grid/Item");
            // The template's parent is the grid, so fetched cells are created beside the template.
            // Their positions are set by hand later, from the template's position and width.
            m_rewardListPool.SetupPool(Tpl.parent.gameObject, Tpl.gameObject, 5, false);

            m_BtnClose = transform.Find("Bg/Button/Back").GetComponent<IXUIButton>();
            m_KillGuildName = transform.Find("Bg/Detail/Bg/Frist/KillerInfo").GetComponent<IXUILabel>();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_BtnClose.RegisterClickEventHandler(_OnCloseClick);
        }

        protected override void OnShow()
        {
            base.OnShow();
            RandomBossSceneResult roInfo = XDocuments.GetSpecificDocument<XLevelRewardDocument>(XLevelRewardDocument.uuID).GuildRandBossResult;
            m_KillGuildName.SetText(roInfo.killguild_name);
            m_WinTips.SetActive(true);
            m_FailTips.SetActive(false);
            // guild_role_rank is cast to int to fit ShowhRank's second parameter, which is the
            // player's rank.
            ShowhRank(roInfo.guild_rank, (int)roInfo.guild_role_rank);
            // Returns every cell from any earlier display, so each show starts from an empty row.
            m_rewardListPool.ReturnAll(false);
            // j counts the cells placed so far, which sets each cell's slot in the row.
            int j = 0;
            for (int i = 0; i < roInfo.guild_reward.Count; i++)
            {
                CreateRewardDrop(roInfo.guild_reward[i], j,false);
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
        /// Shows each rank either as a medal sprite or as text. Ranks up to 3 hide the label and
        /// show the sprite "N" followed by the rank (rank 2 gives "N2"). Higher ranks hide the
        /// sprite and show text, so rank 7 gives "No 7". A guild rank of 0 is a uint and also takes
        /// the sprite path.
        /// </summary>
        private void ShowhRank(uint guildrank,int solerank=1)
        {
            IXUILabel guildnum = transform.Find("Bg/Detail/RankInfo/GuildInfo/RankT").GetComponent<IXUILabel>();
            IXUISprite guildimg = transform.Find("Bg/Detail/RankInfo/GuildInfo/RankImg").GetComponent<IXUISprite>();
            if (guildrank <= 3)
            {
                guildnum.SetVisible(false);
                guildimg.SetVisible(true);
                guildimg.SetSprite("N" + guildrank);
            }
            else
            {
                guildimg.SetVisible(false);
                guildnum.SetVisible(true);
                guildnum.SetText("No " + guildrank);
            }
            IXUILabel solenum = transform.Find("Bg/Detail/RankInfo/playerInfo/RankT").GetComponent<IXUILabel>();
            IXUISprite soleniming = transform.Find("Bg/Detail/RankInfo/playerInfo/RankImg").GetComponent<IXUISprite>();
            // solerank is an int, so zero or negative values also take the sprite branch.
            if (solerank <= 3)
            {
                solenum.SetVisible(false);
                soleniming.SetVisible(true);
                soleniming.SetSprite("N" + solerank);
            }
            else
            {
                soleniming.SetVisible(false);
                solenum.SetVisible(true);
                solenum.SetText("No " + solerank);
            }
        }

        /// <summary>
        /// Fetches one pooled cell, draws the item into it, and places it i template widths to the
        /// right of the template. With a width of 100 and i = 2, the cell sits 200 units right. The
        /// item's bind flag picks which click handler the icon gets.
        /// </summary>
        private void CreateRewardDrop(ItemBrief item,int i,bool isGuild)
        {
            Vector3 pos = m_rewardListPool.TplPos;
            float offset = m_rewardListPool.TplWidth;
            GameObject obj = m_rewardListPool.FetchGameObject(false);
            IXUISprite item_photo = obj.transform.Find("Icon").GetComponent<IXUISprite>();
            item_photo.ID = (ulong)(item.itemID);
            // itemID and itemCount are cast to int for the drawer; the icon keeps the ID as a
            // ulong.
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
            // Both tag objects are switched off, so a reused cell shows no tag.
            GameObject Tag_KillName = obj.transform.Find("Tag1").gameObject;
            GameObject Tag_KillTeam = obj.transform.Find("Tag2").gameObject;
            Tag_KillName.SetActive(false);
            Tag_KillTeam.SetActive(false);

        }

        /// <summary>
        /// Lays out a list by its own index from 0. Unlike OnShow, it neither returns pooled cells
        /// first nor sets the tag objects.
        /// </summary>
        private void RefreshReward(List<ItemBrief> item)
        {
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
