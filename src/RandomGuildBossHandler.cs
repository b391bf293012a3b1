/*
 * Shows the guild random bosses two at a time from the document's GuildBossInfoList, with left and
 * right arrows to page through them. Each slot shows the boss's HP, personal and guild entry
 * counts, a 3D avatar and an action button, and a reward grid is shown below. Init reads entry
 * limits, open hours and the refresh cycle from global config, then registers the handler on the
 * random-boss document. Data is requested on show and about once a second while visible.
 * RefreshHandler is the drawing entry point and takes the index of the left slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XMainClient;

namespace XMainClient
{
    class RandomGuildBossHandler : DlgHandlerBase
    {
        private GameObject m_GuildBossInfo1;
        private GameObject m_GuildBossInfo2;

        private IXUIButton m_ArrowLeft;
        private IXUIButton m_ArrowRight;

        private XRandomBossDocument _doc;
        private int RandGuildBossMaxEnterCnt;
        private int RandGuildBossGuildLimit;
        public int RandBossGuildCycle;
        /// <summary>
        /// Open-hour list from config. SetBossInfo reads the second value of its first entry as the
        /// latest hour the next-open window may end at.
        /// </summary>
        public SeqList<int> RandBossGuildOpenTime=new SeqList<int>();
        /// <summary>
        /// Index into GuildBossInfoList of the boss shown in the left slot. The right slot shows
        /// the entry after it.
        /// </summary>
        private int m_CurrIndex = 0;
        private IXUIList m_DropAward;
        private XUIPool m_DropAwardPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        /// <summary>
        /// Time of the last poll. Starting at zero makes the first update request data as soon as
        /// more than a second has passed since startup.
        /// </summary>
        float _refreshTime = 0;
        /// <summary>
        /// Avatars for the left and right slots. They are cleared when the handler hides or
        /// unloads, because the avatar pool is returned then.
        /// </summary>
        XDummy m_Dummy1 = null;
        XDummy m_Dummy2 = null;
        protected override void Init()
        {
            base.Init();
            RandGuildBossMaxEnterCnt = XSingleton<XGlobalConfig>.singleton.GetInt("RandomGuildBoss_MaxEnterCount");
            RandGuildBossGuildLimit = XSingleton<XGlobalConfig>.singleton.GetInt("RandomGuildBoss_MaxGuildEnterCount");
            RandBossGuildOpenTime = XSingleton<XGlobalConfig>.singleton.GetSequenceList("RandomGuildBoss_OpenHour", false);
            RandBossGuildCycle = XSingleton<XGlobalConfig>.singleton.GetInt("RandomGuildBoss_RefreshCycle");

            _doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
            // Stores this handler on the shared document so the document can reach it.
            _doc.RandGuildBossHandler = this;

            m_GuildBossInfo1 = transform.Find("GuildBossInfo").gameObject;
            m_GuildBossInfo2 = transform.Find("GuildBossInfo1").gameObject;
            m_ArrowLeft = transform.Find("Arrow").GetComponent<IXUIButton>();
            m_ArrowRight = transform.Find("Arrow1").GetComponent<IXUIButton>();
            m_DropAward = transform.Find("DropFrame/Grid").GetComponent<IXUIList>();
            Transform temp = m_DropAward.gameObject.transform.Find("ItemTpl");
            m_DropAwardPool.SetupPool(temp.parent.parent.gameObject, temp.gameObject, 6, false);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_ArrowLeft.ID = 0;
            m_ArrowLeft.RegisterClickEventHandler(OnArrowClick);
            m_ArrowRight.ID = 1;
            m_ArrowRight.RegisterClickEventHandler(OnArrowClick);
        }
        protected override void OnShow()
        {
            base.OnShow();
            // Two avatar slots are allocated, one per visible boss slot. StackRefresh allocates
            // them again when the dialog comes back onto the stack.
            Alloc3DAvatarPool("RandomGuildBossHandler", 2);
            _doc.ReqRandomBoss(true, 0, true);
            ShowDropList();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Polls with real time, so the one-second interval still holds when the game's time
            // scale changes.
            if (Time.realtimeSinceStartup - _refreshTime > 1)
            {
                if (_doc != null)
                {
                    _doc.ReqRandomBoss(true, m_CurrIndex, false);
                }
                _refreshTime = Time.realtimeSinceStartup;
            }
        }
        protected override void OnHide()
        {
            base.OnHide();
            Return3DAvatarPool();
            m_Dummy1 = null;
            m_Dummy2 = null;
        }
        public override void OnUnload()
        {
            base.OnUnload();
            m_Dummy1 = null;
            m_Dummy2 = null;
        }
        public override void StackRefresh()
        {
            base.StackRefresh();
            Alloc3DAvatarPool("RandomGuildBossHandler", 2);
        }

        bool OnArrowClick(IXUIButton btn)
        {
            uint flag = (uint)btn.ID;
            if (flag == 0 && m_CurrIndex == 0)
            {
                return true;
            }
            // The right arrow moves only if an entry exists beyond the pair on screen. With 3
            // entries at index 0, 3 <= 2 is false, so the list moves to index 1 and shows entries
            // 1 and 2. At index 1, 3 <= 3 is true, so it stays.
            if (flag == 1 && _doc.GuildBossInfoList.Count <= m_CurrIndex + 1 + 1)
            {
                return true;
            }
            if (flag == 0)
            {
                m_CurrIndex--;
            }
            else
            {
                m_CurrIndex++;
            }
            RefreshHandler(m_CurrIndex);
            return true;
        }
        public void RefreshHandler(int index = 0)
        {
            m_CurrIndex = index;
            int index1 = m_CurrIndex;
            int index2 = m_CurrIndex + 1;
            // A slot whose index is past the end of the list is hidden, so a list with one entry
            // shows only the left slot.
            if (_doc.GuildBossInfoList.Count > index1)
            {
                m_GuildBossInfo1.SetActive(true);
                SetBossInfo(0, index1, m_GuildBossInfo1, _doc.GuildBossInfoList[index1]);
            }
            else
            {
                m_GuildBossInfo1.SetActive(false);
            }
            if (_doc.GuildBossInfoList.Count > index2)
            {
                m_GuildBossInfo2.SetActive(true);
                SetBossInfo(1, index2, m_GuildBossInfo2, _doc.GuildBossInfoList[index2]);
            }
            else
            {
                m_GuildBossInfo2.SetActive(false);
            }
        }
        void SetBossInfo(int indextab, int index, GameObject go, TALNEVEX.RandomBossInfo info)
        {
            // Returns early when maxhp is zero, which keeps the percentage below from dividing by
            // zero.
            if (info == null || go == null || info.maxhp==0)
            {
                return;
            }
            XEntityStatistics.RowData bossInfo = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(info.bossid);
            XSingleton<XDebug>.singleton.AddLog("RandomRareBoss bossid = " + info.bossid);
            if (bossInfo == null) {
                XSingleton<XDebug>.singleton.AddWarningLog("XEntityStatistics not Exist ID = " + info.bossid);
                return;
            }

            IXUISprite sprite = go.transform.Find("Btn/Bg").GetComponent<IXUISprite>();
            IXUILabel lableBtn = go.transform.Find("Btn/T").GetComponent<IXUILabel>();//召唤按钮label
            IXUILabel lableName = go.transform.Find("BossInfo/Name").GetComponent<IXUILabel>();//boss 名字
            IXUILabel labelTimes = go.transform.Find("Info/Value").GetComponent<IXUILabel>();//个人剩余的场次labe
            IXUILabel formalGuildCount = go.transform.Find("Info/Value1").GetComponent<IXUILabel>();//公会剩余的场次label
            IXUILabel lableBloodRate = go.transform.Find("BossInfo/BloodStrip/Value").GetComponent<IXUILabel>();//剥夺条上的label
            IXUILabel lableTime = go.transform.Find("BossInfo/sk").GetComponent<IXUILabel>();//若处于非开启状态能下次开启的时间
            IXUIProgress pro = go.transform.Find("BossInfo/BloodStrip").GetComponent<IXUIProgress>();
            IUIDummy dummy = go.transform.Find("Boss").GetComponent<IUIDummy>();

            lableName.SetText(bossInfo.Name);
            pro.value = info.currenthp / info.maxhp;
            // The HP share is truncated to a whole percent. For currenthp 333 and maxhp 1000, 33.3
            // becomes 33, the label shows "33%" and the bar is set to 0.33, replacing the value
            // assigned just above.
            int displat = (int)((info.currenthp * 1.0f / info.maxhp)  * 100);
            lableBloodRate.SetText(displat+"%");
            pro.value = displat * 1f / 100;

            labelTimes.SetText(String.Format("{0}/{1}",info.entercnt,RandGuildBossMaxEnterCnt));
            formalGuildCount.SetText(String.Format("{0}/{1}",info.guild_entercnt,RandGuildBossGuildLimit ));

            pro.SetVisible(info.canenter);
            // Tab index 0 fills the left avatar field and index 1 fills the right one. Each field
            // is passed in and replaced by the result.
            if (indextab == 0)
            {
                CreateAvatar(ref m_Dummy1, dummy, info.bossid);
            }else{
                CreateAvatar(ref m_Dummy2, dummy, info.bossid);
            }

            if (info.canenter)
            {
                lableTime.SetVisible(false);
                lableBtn.SetText(XStringDefineProxy.GetString("RANDOMBOSS_LIVE"));
                sprite.SetGrey(true);
                // The sprite's ID carries the scene ID, which OnGoBattleClick reads back to ask to
                // enter that scene.
                sprite.ID = (ulong)info.sceneid;
                sprite.RegisterSpriteClickEventHandler(OnGoBattleClick);
            }
            else
            {
                lableBtn.SetText(XStringDefineProxy.GetString("RANDOMBOSS_DEAD"));
                sprite.SetGrey(false);
                // The click handler is cleared first. A boss that is not dead then gets the
                // not-open tip, while a dead boss keeps no click action.
                sprite.RegisterSpriteClickEventHandler(null);
                lableTime.SetVisible(true);
                DateTime td = XSingleton<UiUtility>.singleton.TimeNow(info.nextrefreshtime, true);
                int hour = td.Hour;
                // The window starts at the hour of the next refresh and ends that many cycle hours
                // later, capped by the open-hour limit. For a refresh at 14 with a cycle of 2 and
                // a cap of 22, it shows "14:00 ~ 16:00". At 21 the end becomes 22.
                int hour2 = Math.Min(RandBossGuildOpenTime[0, 1],td.Hour + RandBossGuildCycle);
                lableTime.SetText(string.Format("{0}:00 ~ {1}:00", hour, hour2));
                if (info.isdead)
                {
                    lableBtn.SetText(XStringDefineProxy.GetString("RANDOMBOSS_DEAD"));
                }
                else
                {
                    lableBtn.SetText(XStringDefineProxy.GetString("RANDOMBOSS_LIVE"));
                    sprite.RegisterSpriteClickEventHandler(OnNotOpenClick);
                }
            }
        }

        void OnNotOpenClick(IXUISprite sp)
        {
            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("RandGuildBossTip1"), "fece00");
        }

        void OnGoBattleClick(IXUISprite sp)
        {
            uint sceneid = (uint)sp.ID;
            _doc.ReqEnterBossScene(sceneid);
        }

        private void CreateAvatar(ref XDummy m_Dummy, IUIDummy snapShot, uint bossID)
        {

            XEntityStatistics.RowData bossInfo = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(bossID);
            if (bossInfo == null)
            {
                XSingleton<XDebug>.singleton.AddWarningLog("XEntityStatistics not Exist ID = " + bossID);
                return;
            }
            // The avatar needs both the statistics row and its presentation row. If either is
            // missing, a warning is logged and the existing dummy is left unchanged.
            XEntityPresentation.RowData bossPresent = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(bossInfo.PresentID);
            if (bossPresent == null)
            {
                XSingleton<XDebug>.singleton.AddWarningLog("XEntityPresentation not Exist ID = " + bossInfo.PresentID);
                return;
            }
            m_Dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, bossInfo.PresentID, snapShot, m_Dummy, 1);
            m_Dummy.Scale = bossPresent.UIAvatarScale;
            // Resets the avatar's local position and rotation and applies the presentation's UI
            // scale evenly on all axes.
            m_Dummy.EngineObject.SetLocalPRS(Vector3.zero, true, Quaternion.identity, true, Vector3.one * m_Dummy.Scale, true);
        }
        public void ShowDropList()
        {
            // All pooled items are marked as returned, one is fetched per reward item, and
            // ActualReturnAll then completes the pool pass before the grid is laid out again.
            m_DropAwardPool.FakeReturnAll();
            List<int> dropList = _doc.GetGuildShowReward();
            for (int i = 0; i < dropList.Count; i++)
            {
                CreateDropAward(dropList[i]);
            }
            m_DropAwardPool.ActualReturnAll(false);
            m_DropAward.Refresh();
        }
        private void CreateDropAward(int itemID)
        {
            GameObject item = m_DropAwardPool.FetchGameObject(false);
            item.transform.parent = m_DropAward.gameObject.transform;
            item.transform.Find("Flag").GetComponent<IXUILabel>().SetVisible(false);
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, itemID, 0, false);
            IXUISprite itemSlot = item.transform.Find("Icon").GetComponent<IXUISprite>();
            // The icon's ID holds the item ID, which the shared item-click handler reads to show
            // that item.
            itemSlot.ID = (ulong)(itemID);
            itemSlot.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
        }
    }
}
