/*
 * Two UI pieces for sharing a captured picture. FashionAllShareBehaviour finds the close button,
 * the picture texture and two share buttons when it wakes. FashionAllShareDlg wires those buttons
 * and puts a texture on the picture. A caller hands the picture in through Show, which stores it
 * before making the dialog visible, and OnShow then applies it. Both share handlers run the same
 * app check and, if it passes, ask the screenshot manager to share the screen.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient.UI
{
    internal class FashionAllShareBehaviour : DlgBehaviourBase
    {
        public IXUIButton mTwitterShareBtn;
        public IXUIButton mFacebookShareBtn;
        public IXUIButton m_BtnBlack;
        public IXUITexture m_CaptureTexture;
        private void Awake()
        {
            this.m_BtnBlack = (this.transform.Find("Bg/back").GetComponent("XUIButton") as IXUIButton);
            this.m_CaptureTexture = (this.transform.Find("Bg/picture").GetComponent("XUITexture") as IXUITexture);
            this.mTwitterShareBtn = (this.transform.Find("Bg/twitterShare").GetComponent("XUIButton") as IXUIButton);
            // The Facebook share button is the object found at "Bg/SwitchAccount".
            this.mFacebookShareBtn = (this.transform.Find("Bg/SwitchAccount").GetComponent("XUIButton") as IXUIButton);
        }
    }
    //外服分享
    internal class FashionAllShareDlg : DlgBase<FashionAllShareDlg, FashionAllShareBehaviour>
    {
        /// <summary>
        /// Only Show sets this field and only OnShow reads it. It stays null until Show is first
        /// called.
        /// </summary>
        private Texture2D texture = null;

        public override string fileName
        {
            get
            {
                return "Overseas/FashionAllShare";
            }
        }

        public override bool autoload
        {
            get
            {
                return true;
            }
        }

        public override bool pushstack
        {
            get
            {
                return true;
            }
        }
        public override bool hideMainMenu
        {
            get
            {
                return true;
            }
        }

        #region Member Function

        protected override void Init()
        {
            base.Init();
        }

        protected override void OnShow()
        {
            base.OnShow();
            // Applies whatever texture Show stored last.
            uiBehaviour.m_CaptureTexture.SetRuntimeTex(this.texture,true);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();

            uiBehaviour.m_BtnBlack.RegisterClickEventHandler(OnCloseClick);
            uiBehaviour.mTwitterShareBtn.RegisterClickEventHandler(TwitterShare);
            uiBehaviour.mFacebookShareBtn.RegisterClickEventHandler(ReqShare);
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        protected override void OnUnload()
        {
            base.OnUnload();
        }
        /// <summary>
        /// Runs the same Facebook app check as ReqShare. When the check fails, it shows the literal
        /// text "twitter" as the tip rather than a string-table entry. It returns true on both
        /// paths.
        /// </summary>
        public bool TwitterShare(IXUIButton btn)
        {
            XSingleton<XDebug>.singleton.AddLog("TwitterShare share  ------  ReqShare");

            if (!XSingleton<XLoginDocument>.singleton.HasFacebookApp())
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip("twitter", "fece00");
                return true;
            }

            XSingleton<XScreenShotMgr>.singleton.ShareScreen(false);

            
            return true;
        }
        public bool ReqShare(IXUIButton btn)
        {
            XSingleton<XDebug>.singleton.AddLog("facebook share  ------  ReqShare");

            // Without the app, a localized error tip is shown and no share is attempted.
            if (!XSingleton<XLoginDocument>.singleton.HasFacebookApp())
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERROR_FACEBOOK_00001"), "fece00");
                return true;
            }
            
            XSingleton<XScreenShotMgr>.singleton.ShareScreen(false);
            return true;
        }
        private bool OnCloseClick(IXUIButton btn)
        {
            // Closing animates out, while Show opens through plain SetVisible.
            SetVisibleWithAnimation(false, null);
            return true;
        }
        /// <summary>
        /// Stores the picture before making the dialog visible, because OnShow reads this field.
        /// </summary>
        public void Show(Texture2D tex)
        {
            texture = tex;
            SetVisible(true);
        }
        #endregion
    }


}
