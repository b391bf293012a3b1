/*
 * Looks up and holds references to a dialog's parts under "Bg" when Awake runs: the close button,
 * the coin add button, the scroll view, and the coin sprite and its label. It also hides the
 * ItemTpl row template inside the scroll view.
 */
using UnityEngine;
using UILib;

namespace XMainClient.UI
{
    /// <summary>
    /// 古代兵器
    /// </summary>
	internal class XAncientWeaponsBehaviour : XMainClient.UI.UICommon.DlgBehaviourBase
    {
        public IXUIButton btnClose;
        public IXUIButton btnAdd;
        public IXUIScrollView m_contentScrollView;
        public IXUISprite spCoin;
        public IXUILabel txtCoin;

        public Transform m_contentTemp;

        private void Awake()
        {
            //TopContainer
            Transform TopContainer = transform.Find("Bg");
            btnClose = TopContainer.Find("Close").GetComponent("XUIButton") as IXUIButton;
            btnAdd = TopContainer.Find("Gcoin/bg").GetComponent("XUIButton") as IXUIButton;

            m_contentTemp = transform.Find("Bg/ScrollView/ItemTpl");
            // Hides the template so the template row itself never shows in the scroll view.
            m_contentTemp.gameObject.SetActive(false);
            m_contentScrollView = transform.Find("Bg/ScrollView").GetComponent("XUIScrollView") as IXUIScrollView;
            spCoin = transform.Find("Bg/Gcoin").GetComponent("XUISprite") as IXUISprite;
            txtCoin = transform.Find("Bg/Gcoin/Label").GetComponent("XUILabel") as IXUILabel;
        }
    }
}
