/*
 * Binds the team invite dialog's controls in Awake, by path under Main. These are four tab check
 * boxes, a relation list and a boss list (each a scroll view with wrap content), an empty-list
 * marker, add-friend and join-guild buttons, and two close sprites. It also sets the starting
 * state: the buttons are hidden and both list panels are inactive, leaving other code to show the
 * right one.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class RandomBossTeamInviteBehaviour : DlgBehaviourBase
    {
        public IXUICheckBox m_ToggleRecommand;
        public IXUICheckBox m_ToggleGuild;
        public IXUICheckBox m_ToggleFriend;
        public IXUICheckBox m_ToggleBoss;

        // MiscRelationPanel
        public IXUIScrollView m_RalationScrollView;
        public IXUIWrapContent m_RalationWrapContent;

        // BossPanel
        public IXUIScrollView m_BossScrollView;
        public IXUIWrapContent m_BossWrapContent;

        public GameObject m_EmptyList;
        public IXUIButton m_BtnAddFriendBottom;
        public IXUIButton m_BtnAddFriendMiddle;
        public IXUIButton m_BtnJoinGuild;

        //Mask
        public IXUISprite m_ClosedSpr;
        public IXUISprite m_BtnClose;

        public GameObject m_TeamRalation;
        public GameObject m_TeamBoss;

        private void Awake()
        {
            m_ToggleRecommand = base.transform.Find("Main/Tab/ToggleRecommand").GetComponent<IXUICheckBox>();
            m_ToggleGuild = base.transform.Find("Main/Tab/ToggleGuild").GetComponent<IXUICheckBox>();
            m_ToggleFriend = base.transform.Find("Main/Tab/ToggleFriend").GetComponent<IXUICheckBox>();
            m_ToggleBoss = base.transform.Find("Main/Tab/ToggleBoss").GetComponent<IXUICheckBox>();

            // Tab IDs are fixed here and do not follow declaration order: recommend is 0, friend
            // 1, guild 2 and boss 3.
            m_ToggleRecommand.ID = 0;
            m_ToggleFriend.ID = 1;
            m_ToggleGuild.ID = 2;
            m_ToggleBoss.ID = 3;
            
            // MiscRelationPanel
            m_RalationScrollView = base.transform.Find("Main/TeamRalation").GetComponent<IXUIScrollView>();
            m_RalationWrapContent = base.transform.Find("Main/TeamRalation/Inviteinfo").GetComponent<IXUIWrapContent>();
            
            // BossPanel
            m_BossScrollView = base.transform.Find("Main/TeamBoss").GetComponent<IXUIScrollView>();
            m_BossWrapContent = base.transform.Find("Main/TeamBoss/Inviteinfo").GetComponent<IXUIWrapContent>();

            m_EmptyList = base.transform.Find("Main/Empty").gameObject;
            m_BtnAddFriendBottom = base.transform.Find("Main/BtnAddFriendBottom").GetComponent<IXUIButton>();
            m_BtnAddFriendMiddle = base.transform.Find("Main/BtnAddFriendMiddle").GetComponent<IXUIButton>();
            m_BtnJoinGuild = base.transform.Find("Main/BtnJoinGuild").GetComponent<IXUIButton>();

            m_BtnAddFriendBottom.SetVisible(false);
            m_BtnAddFriendMiddle.SetVisible(false);
            m_BtnJoinGuild.SetVisible(false);


            //Mask
            m_ClosedSpr = base.transform.Find("Main/Close").GetComponent<IXUISprite>();
            m_BtnClose = base.transform.Find("Main/Closesp").GetComponent<IXUISprite>();

            m_TeamRalation = base.transform.Find("Main/TeamRalation").gameObject;
            m_TeamBoss = base.transform.Find("Main/TeamBoss").gameObject;

            // Both list panels start inactive, so neither list shows when the dialog first loads.
            m_TeamRalation.SetActive(false);
            m_TeamBoss.SetActive(false);
        }
    }
}
