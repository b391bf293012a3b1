/*
 * Holds the widget references for the reforge replace dialog, found by path under the dialog's
 * root when Unity calls Awake. The layout has a left and a right side, each with an attack value
 * object, a title, an effect parent and its own pool of attribute rows. Below them sits a bottom
 * bar with the cost label and icon, the material slots, and the reforge and replace buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;


namespace XMainClient
{
    class XequipReforgeReplaceBehaviour:DlgBehaviourBase
    {
        public IXUIButton m_closedBtn;
        public IXUIButton m_replaceBtn;
        public IXUIButton m_reforgeBtn;

        public GameObject m_leftPPT;
        public GameObject m_rightPPT;

        public GameObject m_leftTitleGo;
        public GameObject m_rightTitleGo;

        public Transform m_leftFxParent;
        public Transform m_rightFxParent;

        public IXUILabel m_tips1Lab;
        public IXUILabel m_tips2Lab;

        public IXUILabel m_needGoldLab;

        public List<GameObject> m_itemGoList;

        public IXUISprite m_goldIcon;

        /// <summary>
        /// One pool per side, each built from that side's AttrTpl, so the two columns of attribute
        /// rows are filled independently.
        /// </summary>
        public XUIPool m_attrLeftTplPool= new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        public XUIPool m_attrRightTplPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        private void Awake()
        {
            m_closedBtn = transform.Find("ButtonClose").GetComponent("XUIButton") as IXUIButton;
            Transform left = transform.Find("Left");
            m_leftPPT = left.Find("AttackValue").gameObject;
            m_leftTitleGo = left.Find("TitleBefore").gameObject;
            m_attrLeftTplPool.SetupPool(left.Find("AttrParent").gameObject, left.Find("AttrParent/AttrTpl").gameObject, 5, false);

            Transform right = transform.Find("Right");
            m_rightPPT = right.Find("AttackValue").gameObject;
            m_rightTitleGo = right.Find("TitleAfter").gameObject;
            m_attrRightTplPool.SetupPool(right.Find("AttrParent").gameObject, right.Find("AttrParent/AttrTpl").gameObject, 5, false);

            Transform tips = transform.Find("Tip");
            m_tips1Lab = tips.Find("T").GetComponent<IXUILabel>();
            // The Tip node's own label is m_tips2Lab, and its child T holds m_tips1Lab.
            m_tips2Lab = tips.GetComponent<IXUILabel>();
            m_leftFxParent = transform.Find("LeftEffect");
            m_rightFxParent = transform.Find("RightEffect");

            Transform bottomT = transform.Find("Bottom");
            m_needGoldLab = bottomT.Find("NeedGoldLab").GetComponent("XUILabel") as IXUILabel;
            m_goldIcon = bottomT.Find("NeedGoldLab/Icon").GetComponent<IXUISprite>();
            m_reforgeBtn = bottomT.Find("ReforgeBtn").GetComponent("XUIButton") as IXUIButton;
            m_replaceBtn = bottomT.Find("ReplaceBtn").GetComponent("XUIButton") as IXUIButton;

            
            // Slots come from the children of Bottom/Items in child order, and only while the list
            // is still null, so a list that is already set is kept.
            if(m_itemGoList == null)
            {
                 Transform items = bottomT.Find("Items");
                 m_itemGoList = new List<GameObject>();
                for(int i = 0; i < items.childCount; ++i)
                {
                    m_itemGoList.Add(items.GetChild(i).gameObject);
                }
            }
        }
    }
}
