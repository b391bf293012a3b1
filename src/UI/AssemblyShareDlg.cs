/*
 * Fills the share dialog with the player's name, server and recruit code, and keeps the Facebook,
 * Twitter and close controls hidden until a screenshot has been requested. RegisterEvent wires the
 * three handlers and hides those controls. OnShow asks the screenshot manager for a capture and
 * starts a 0.2-second timer whose callback, PlayScreenFx, turns all three controls back on
 * together. Facebook sharing checks that the app is installed and shows a tip if it is not;
 * otherwise it shares the screen.
 */
using System.Text;
using UnityEngine;
using TALNEVEX;
using UILib;
using XUtliPoolLib;
namespace XMainClient.UI
{
    internal class AssemblyShareDlg : XMainClient.UI.UICommon.DlgBase<AssemblyShareDlg, AssemblyShareBehaviour>
    {
        public XInviteCodeEventDocument m_doc;
        public override string fileName
        {
            get
            {
                return "Overseas/AssemblyShareDlg";
            }
        }
        public override int sysid
        {
            get
            {
                return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_MilitaryRank);
            }
        }
        protected override void Init()
        {
            base.Init();
            m_doc = XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_Close.RegisterSpriteClickEventHandler(ClickClose);
            uiBehaviour.TwitterShare.RegisterClickEventHandler(ClickTwitterShare);
            uiBehaviour.FacebookShare.RegisterClickEventHandler(ClickFacebookShare);

            // SetShaerButton is the only code here that reactivates these three controls, so they
            // stay hidden until the timer fires.
            uiBehaviour.TwitterShare.gameObject.SetActive(false);
            uiBehaviour.FacebookShare.gameObject.SetActive(false);
            uiBehaviour.m_Close.gameObject.SetActive(false);

        }

        protected override void OnShow()
        {
            base.OnShow();
            // The recruit code comes from this fresh document lookup, not from the m_doc field set
            // in Init.
            XInviteCodeEventDocument doc = XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID);
            uiBehaviour.m_Name.SetText(XSingleton<XAttributeMgr>.singleton.XPlayerData.Name);
            uiBehaviour.m_Server.SetText(XSingleton<XClientNetwork>.singleton.Server);
            uiBehaviour.m_Code.SetText(doc.recruitCode);

            // do a screenshot first, then show the button.
            XSingleton<XScreenShotMgr>.singleton.CaptureScreenshot(null);
            // The timer passes null as its argument, and PlayScreenFx ignores it.
            XSingleton<XTimerMgr>.singleton.SetTimer(0.2f, PlayScreenFx, null);
        }

        public void SetShaerButton()
        {
            uiBehaviour.TwitterShare.gameObject.SetActive(true);
            uiBehaviour.FacebookShare.gameObject.SetActive(true);
            uiBehaviour.m_Close.gameObject.SetActive(true);
        }

        public void PlayScreenFx(object obj)
        {
            SetShaerButton();
        }
        protected override void OnHide()
        {
            base.OnHide();
        }
        public void ClickClose(IXUISprite sp)
        {
            SetVisible(false, true);
        }
        public bool ClickTwitterShare(IXUIButton bu)
        {
            return true;
        }
        public bool ClickFacebookShare(IXUIButton bu)
        {
            XSingleton<XDebug>.singleton.AddLog("facebook share  ------  ReqShare");

            // 检查是否安装faceBook app？
            if (!XSingleton<XLoginDocument>.singleton.HasFacebookApp())
            {
                // Shown when the Facebook app is missing, with the tip text looked up by key.
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERROR_FACEBOOK_00001"), "fece00");
                // The handler returns true both here and after sharing, so its result does not
                // tell the caller whether anything was shared.
                return true;
            }

            XSingleton<XScreenShotMgr>.singleton.ShareScreen(false);
            return true;
        }
    }
}
