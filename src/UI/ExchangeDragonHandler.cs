/*
 * Shows a panel with an activity picture and a button that asks for a quick purchase. Init looks
 * up the shared operating-activity document and the texture and button under "Main". OnShow then
 * uses the document's runtime texture for this panel's system id, or a fixed loading texture path
 * when the document has none. Clicking the button calls ReqQuickCommonPurchase on the purchase
 * dialog singleton.
 */
using UnityEngine;
using TALNEVEX;
using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
    class ExchangeDragonHandler : DlgHandlerBase  
    {
        XOperatingActivityDocument doc;
        IXUIButton m_Enter;
        IXUITexture m_Texture;
        XSysDefine sys = XSysDefine.XSys_Exchange_Dragon;
        string m_loadtextpath = "atlas/UI/GameSystem/Activity/download_loading_02";
        protected override string FileName { get { return "Overseas/DcionConvert"; } }
        protected override void Init()
        {
            base.Init();
            doc = XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID);
            m_Texture = PanelObject.transform.Find("Main/Tex").GetComponent("XUITexture") as IXUITexture;
            m_Enter = PanelObject.transform.Find("Main/Btns/ViewRewardBtn").GetComponent("XUIButton") as IXUIButton;
        }
        protected override void OnShow()
        {
            base.OnShow();
            Texture2D text = doc.GetTextureBysysid((uint)sys);
            if (text != null)
            {
                m_Texture.SetRuntimeTex(text);
                // The early return keeps the loading path below from replacing a runtime texture
                // that was just set.
                return;
            }
            m_Texture.SetTexturePath(m_loadtextpath);
        }

        protected override void OnHide()
        {
            base.OnHide();
        }
        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_Enter.RegisterClickEventHandler(OnEnterClicked);
        }
        bool OnEnterClicked(IXUIButton btn)
        {
            DlgBase<XPurchaseView, XPurchaseBehaviour>.singleton.ReqQuickCommonPurchase(7);
            return true;
        }

    }
}
