/*
 * Binds the battle pass window's widgets when the prefab wakes. It finds the close button, the
 * help sprite under it, the right-hand container that the page handlers attach to, and the tab
 * grid, and it prepares a pool that clones the TabTpl template for each tab.
 */
using UILib;
using UnityEngine;

namespace XMainClient.UI
{
	internal class BattlePassBehaviour : UICommon.DlgBehaviourBase
    {
        public IXUIButton m_BtnClose;
        public IXUISprite m_BtnTips;
        public Transform  m_rightTra;
        public Transform  m_tabParent;
        public XUtliPoolLib.XUIPool m_TabPool = new XUtliPoolLib.XUIPool(XUtliPoolLib.XSingleton<XGameUI>.singleton.m_uiTool);
        void Awake()
        {
            Transform tr = transform.Find("Bg/padTabs/Grid/TabTpl");
            // The pool is built around the template and its parent Grid, and it must be ready
            // before the dialog's InitTabs fetches tabs from it.
            m_TabPool.SetupPool(tr.parent.gameObject, tr.gameObject, 2, false);
            m_tabParent = transform.Find("Bg/padTabs/Grid");
            m_rightTra  = transform.Find("Bg/right");
            m_BtnClose  = transform.Find("Bg/Close") .GetComponent("XUIButton") as IXUIButton;
            m_BtnTips   = transform.Find("Bg/Close/wenhao").GetComponent("XUISprite") as IXUISprite;
        }

       
    }
}
