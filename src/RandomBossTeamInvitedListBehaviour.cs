/*
 * Looks up, in Awake, the invitation list dialog's close button, ignore and deny buttons, scroll
 * view, wrap content and no-invitation marker by path. All of them except close are found relative
 * to the Bg node.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class RandomBossTeamInvitedListBehaviour : DlgBehaviourBase
    {
        public IXUIButton m_Close;
        //InvitationList
        
        public IXUIButton m_BtnIgnore;
        public IXUIButton m_BtnDeny;

        public IXUIScrollView m_ScrollView;
        public IXUIWrapContent m_WrapContent;

        public GameObject m_NoInvitation;

        private void Awake()
        {
            m_Close = base.transform.Find("Bg/Bg2/Close").GetComponent<IXUIButton>();

            //InvitationList
            Transform ilNode = base.transform.Find("Bg");
            m_BtnIgnore = ilNode.Find("BtnIgnore").GetComponent<IXUIButton>();
            m_BtnDeny = ilNode.Find("BtnDeny").GetComponent<IXUIButton>();

            m_ScrollView = ilNode.Find("Panel").GetComponent<IXUIScrollView>();
            m_WrapContent = ilNode.Find("Panel/WrapContent").GetComponent<IXUIWrapContent>();
            
            m_NoInvitation = ilNode.Find("NoInvitation").gameObject;
        }
    }
}
