/*
 * Finds the event hint dialog's widgets when the component wakes. The letter sprite is under the
 * separate EventHintsDlg root. The wrap content list, deny and ignore buttons, no-invitation
 * transform, close sprite, help button and title label are all under Bg. Each widget is found by
 * child path and cast by component type name, which gives null if the component does not implement
 * the interface.
 */
using UILib;
using TALNEVEX;
using XUtliPoolLib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
    internal class XEventHintViewBehaviour : DlgBehaviourBase
    {
        public IXUILabel title;
        public Transform Bg;
        public Transform EventHintDlg;
        public IXUISprite Letter;
        public IXUIWrapContent WrapContent;
        public IXUIButton BtnDeny;
        public IXUIButton BtnIgnore;
        public Transform NoInvitation;
        public IXUISprite Close;
        public IXUIButton HelpButton;

        private void Awake()
        {
            Bg = transform.Find("Bg");
            EventHintDlg = transform.Find("EventHintsDlg");
            Letter = EventHintDlg.Find("Container/new_1").GetComponent("XUISprite") as IXUISprite;
            // Panel is needed only to reach WrapContent, so it stays a local instead of a field.
            Transform Panel = Bg.Find("Panel");
            WrapContent = Panel.Find("WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;
            BtnDeny = Bg.Find("BtnDeny").GetComponent("XUIButton") as IXUIButton;
            BtnIgnore = Bg.Find("BtnIgnore").GetComponent("XUIButton") as IXUIButton;
            NoInvitation = Bg.Find("NoInvitation");
            Close = Bg.Find("Bg2/Close").GetComponent("XUISprite") as IXUISprite;
            HelpButton = Bg.Find("Bg2/T/TipsButton").GetComponent("XUIButton") as IXUIButton;
            title = Bg.Find("Bg2/T").GetComponent("XUILabel") as IXUILabel;

        }
    }
}
