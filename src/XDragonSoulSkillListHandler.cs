/*
 * Shows the dragon soul skills that can be played and lets the player start one. OnShow asks the
 * document for soul data, and RefreshUI rebuilds one pooled row per open skill, greyed or marked
 * by its cooldown. It then starts a timer that drains each cooldown once per second. A row click
 * decodes the soul and row index from the sprite ID. The skill starts only if it is off cooldown,
 * nothing else is playing, and the player is in a normal state; the handler then records the soul
 * on the document, requests playback and closes.
 */
using System;
using System.Collections.Generic;

using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonSoulSkillListHandler:DlgHandlerBase
	{
        protected override string FileName
        {
            get
            {
                return "GameSystem/DragonSpirit/DragonSoulSkillFrame";
            }
        }
		protected override void Init()
		{
            m_doc = XDragonSpiritDocument.Doc;
            Transform tpl = PanelObject.transform.Find("MotionFrame/MotionSV/MotionList/Tpl");
            m_tplPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 3, false);
            m_closedSpr = PanelObject.transform.Find("MotionFrame/Bg").GetComponent<IXUISprite>();
            m_uiList = PanelObject.transform.Find("MotionFrame/MotionSV/MotionList").GetComponent<IXUIList>();
            base.Init();
		}
        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_closedSpr.RegisterSpriteClickEventHandler(OnClickClosed);
        }
        protected override void OnShow()
        {
            base.OnShow();
            // The list is not built here; FillContent runs only through RefreshUI.
            m_doc.ReqDragonSouleInfo();
        }
        protected override void OnHide()
        {
            base.OnHide();
            // Stops the cooldown timer chain so it does not keep ticking while the panel is
            // hidden.
            XSingleton<XTimerMgr>.singleton.KillTimer(m_token);
        }
        public override void OnUnload()
        {
            base.OnUnload();
        }
        public void RefreshUI()
        {
            FillContent();
        }
        void FillContent()
        {
            List<KeyValuePair<DragonSoulInfo, uint>> skillList = m_doc.GetOpenSkillList();
            m_tplPool.FakeReturnAll();
            // The cooldown list is rebuilt in step with the rows, so entry i belongs to row i, and
            // PlaySkill relies on that index.
            m_cdSprList.Clear();
            for (int i = 0; i < skillList.Count; i++)
            {
                DragonSoulInfo soulInfo = skillList[i].Key;
                GameObject go = m_tplPool.FetchGameObject();
                IXUISprite headIcon = go.transform.Find("HeadIcon").GetComponent<IXUISprite>();
                IXUISprite talentIcon = go.transform.Find("HeadIcon/p").GetComponent<IXUISprite>();
                IXUISprite selectIcon = go.transform.Find("Select").GetComponent<IXUISprite>();
                DragonSoulLevelUp.RowData levelRow = m_doc.GetSoulLevelUpRow(soulInfo);
                if (levelRow != null)
                {
                    XEntityPresentation.RowData entityPresentInfo = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(levelRow.presentId);
                    if (entityPresentInfo != null)
                    {
                        headIcon.SetSprite(entityPresentInfo.Avatar, entityPresentInfo.Atlas);
                    }
                }
                uint now = XCommonDocument.Doc.ServerTimeSince1970;
                // A CdTime of zero marks the skill as ready and shows its Select marker.
                headIcon.SetGrey(soulInfo.CdTime == 0);
                talentIcon.SetGrey(soulInfo.CdTime == 0);
                selectIcon.SetVisible(soulInfo.CdTime == 0);
                talentIcon = go.transform.GetComponent<IXUISprite>();
                // The row's click ID packs the soul ID and the row index: soul 7 in row 2 becomes
                // 702, which PlaySkill splits back with / 100 and % 100. This holds only while
                // there are fewer than 100 rows.
                talentIcon.ID = soulInfo.ID * 100 + (uint)i;
                talentIcon.RegisterSpriteClickEventHandler(PlaySkill);
                talentIcon = go.transform.Find("cd").GetComponent<IXUISprite>();
                // The cd sprite's ID holds the value paired with the skill in the list, and
                // UpdateCd uses it as the divisor for the fill amount.
                talentIcon.ID = skillList[i].Value;
                m_cdSprList.Add(new KeyValuePair<IXUISprite, uint>(talentIcon, soulInfo.CdTime));
            }
            m_tplPool.ActualReturnAll(false);
            m_uiList.Refresh();
            // The background width covers every row and is at least one template wide: 3 skills at
            // width 120 give 360, and no skills give 120.
            m_closedSpr.spriteWidth = (skillList.Count == 0 ? 1 : skillList.Count) * m_tplPool.TplWidth;
            // Any earlier timer is killed before the new one starts, so only one UpdateCd chain
            // runs; the 0 delay fills the sprites without waiting a second.
            XSingleton<XTimerMgr>.singleton.KillTimer(m_token);
            m_token = XSingleton<XTimerMgr>.singleton.SetTimer(0f, UpdateCd, null);
        }
        public override void OnUpdate()
        {
            base.OnUpdate();
        }
        private void OnClickClosed(IXUISprite spr)
        {
            SetVisible(false);
        }
        private void UpdateCd(object o)
        {
            int count = 0;
            for (int i = 0; i < m_cdSprList.Count; i++)
            {
                uint cd = m_cdSprList[i].Value;
                IXUISprite sprite = m_cdSprList[i].Key;
                // cd is unsigned, so this catches only exactly 0; the sprite is emptied and the
                // entry is not counted.
                if (cd <= 0)
                {
                    sprite.SetFillAmount(0);
                    continue;
                }
                // The fill is remaining time over total: 30 left of 60 gives 0.5. The stored
                // remaining time then drops by one for the next tick.
                m_cdSprList[i].Key.SetFillAmount(cd * 1f / sprite.ID);
                m_cdSprList[i] = new KeyValuePair<IXUISprite, uint>(sprite, cd - 1);
                // This is true only when cd was 1, the last second, so the row's Select marker
                // appears as the cooldown ends.
                if (cd - 1 <= 0)
                {
                    sprite.transform.parent.Find("Select").gameObject.SetActive(true);
                }
                count += 1;
            }
            // The timer re-arms for another second only while some entry was still counting; once
            // every entry reaches 0, the chain ends.
            if (count > 0)
            {
                m_token = XSingleton<XTimerMgr>.singleton.SetTimer(1f, UpdateCd, null);
            }
        }
        private void PlaySkill(IXUISprite spr)
        {
            uint soulId = (uint)spr.ID / 100;
            DragonSoulInfo soulInfo = m_doc.GetSoulInfo(soulId);
            if (soulInfo == null)
            {
                return;
            }

            if (soulInfo.CdTime > 0)
            {
                // Uses the row index from the click ID to show the remaining time tracked by the
                // timer, rather than the document's CdTime.
                int index = (int)spr.ID % 100;
                string str = XSingleton<UiUtility>.singleton.TimeDuarationFormatString((int)m_cdSprList[index].Value, 5);
                XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XSingleton<XStringTable>.singleton.GetString("ThisDragonSoulSkillIsCD"), str), "fece00");
                return;
            }
            if (m_doc.PlayskingSkill)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("ThisDragonSoulSkillIsPlaying"), "fece00");
                return;
            }
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
            {
                return;
            }
            if (XSingleton<XEntityMgr>.singleton.Player == null || XSingleton<XEntityMgr>.singleton.Player.Machine == null)
            {
                return;
            }
            // Only a player with no forced state and a normal outlook may start the skill.
            if (XSingleton<XEntityMgr>.singleton.Player.Machine.Current != XForceState.stInvalid ||
                    XSingleton<XAttributeMgr>.singleton.XPlayerData.Outlook.state.type != TALNEVEX.OutLookStateType.OutLook_Normal)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("OnlyNormalStatusCanPlayDragonSoulSkill"), "fece00");
                return;
            }
            // The chosen soul is stored on the document first, because the request call takes no
            // soul argument.
            m_doc.UsedSoulId = soulId;
            XDragonSpiritDocument.Doc.ReqStartPlayDrgonSoulSkill();
            SetVisible(false);
        }
        #region Ins
        private XDragonSpiritDocument m_doc;
        private XUIPool m_tplPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        private IXUISprite m_closedSpr;
        private IXUIList m_uiList;
        private List<KeyValuePair<IXUISprite, uint>> m_cdSprList = new List<KeyValuePair<IXUISprite, uint>>();
        private uint m_token;
        #endregion
    }
}
