/*
 * Looks up the dialog's child objects under "Bg" when Awake runs and caches their UI components as
 * interfaces: save, share and close buttons, a main texture, and a tips sprite with a number
 * label.
 */
using UILib;
using UnityEngine;

namespace XMainClient.UI
{
    internal class ShareGameBehaviour : UICommon.DlgBehaviourBase
    {
        public IXUISprite spTips;
        public IXUILabel lbNum;

        public IXUIButton btnSave;
        public IXUIButton btnShare;
        public IXUIButton btnClose;
        public IXUITexture texMain;

        private void Awake()
        {
            // Every lookup below depends on a child named "Bg", and a missing path makes Find
            // return null, so the GetComponent call after it throws.
            Transform bg = transform.Find("Bg");
            btnSave = bg.Find("choice1").GetComponent("XUIButton") as IXUIButton;
            btnShare = bg.Find("choice2").GetComponent("XUIButton") as IXUIButton;
            btnClose = bg.Find("Close").GetComponent("XUIButton") as IXUIButton;
            texMain = bg.Find("Texture").GetComponent("XUITexture") as IXUITexture;
            spTips = bg.Find("Tips").GetComponent("XUISprite") as IXUISprite;
            // The label sits inside the tips object, so it is found through the relative path
            // "Tips/mun" from "Bg".
            lbNum = bg.Find("Tips/mun").GetComponent("XUILabel") as IXUILabel;
        }
    }
}
