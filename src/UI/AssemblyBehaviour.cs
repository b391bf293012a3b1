/*
 * Builds the widget references for the recruit dialog once, when Unity calls Awake. It looks up
 * child objects by fixed paths and caches the shop, friend and close buttons, four tab check
 * boxes, and the three right-hand panels: code input, task list and letter progress. It also binds
 * three pools to template objects for day tabs, task rows and reward chests. AssemblyDlg reads
 * these public fields to draw and switch panels.
 */
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
    internal class AssemblyBehaviour : DlgBehaviourBase
    {
        public IXUISprite m_Shop;
        public IXUISprite m_Friend;
        public IXUISprite m_Close;

        /// <summary>
        /// Always four slots, filled in Awake. AssemblyDlg.SetupUI hides the trailing slots whose
        /// systems are closed.
        /// </summary>
        public IXUICheckBox[] m_tab = new IXUICheckBox[4];

        public Transform InputPanel;
        public IXUILabel InputCode;
        public IXUILabel InputDesName;
        public IXUILabel InputDesContent;
        public IXUISprite InputButton;

        public Transform TaskPanel;

        /// <summary>
        /// Pooled day tabs. AssemblyDlg places each one relative to the template's own position.
        /// </summary>
        public XUIPool DayPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        public XUIPool TaskPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        public Transform LetterPanel;
        public IXUILabel LetterPeopleNum;
        public IXUILabel LetterDesName;
        public IXUILabel LetterDesContent;
        public IXUISprite LetterShareTex;
        public IXUISprite LetterShareImg;
        public IXUISlider LetterSlider;
        /// <summary>
        /// Shown by AssemblyDlg only while the player's level is below the document's openLevel.
        /// </summary>
        public Transform LetterCodeNO;
        public IXUILabel LetterCode;

        public XUIPool ChestsPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        private void Awake()
        {

            m_Shop = transform.Find("ShopBtn").GetComponent("XUISprite") as IXUISprite;
            m_Friend = transform.Find("Cat/bg").GetComponent("XUISprite") as IXUISprite;
            m_Close = transform.Find("Close").GetComponent("XUISprite") as IXUISprite;

            Transform tplTransform;
            for (int i = 0; i < 4; i++)
            {
                // The index is padded with a literal "0": i = 0 gives "LeftTabs/Grid/TabTpl01/Bg",
                // and i = 3 gives "TabTpl04/Bg".
                m_tab[i] = transform.Find("LeftTabs/Grid/TabTpl0" + (i + 1).ToString() + "/Bg").GetComponent<IXUICheckBox>();
            }

            InputPanel = transform.Find("Right/LetterInput");
            InputCode = InputPanel.Find("Bg/Input/Label").GetComponent<IXUILabel>();
            InputDesName = InputPanel.Find("Bg/PLname").GetComponent<IXUILabel>();
            InputDesContent = InputPanel.Find("Bg/Label").GetComponent<IXUILabel>();
            InputButton = InputPanel.Find("Bg/Input/ok").GetComponent<IXUISprite>();
            
            TaskPanel = transform.Find("Right/TaskList");
            tplTransform = TaskPanel.Find("tab/Tpl");
            // The template's parent becomes the pool parent, so fetched rows are siblings of the
            // template and share its local coordinate space.
            DayPool.SetupPool(tplTransform.parent.gameObject, tplTransform.gameObject, 30, false);
            tplTransform = TaskPanel.Find("RightView/ActivityTpl");
            TaskPool.SetupPool(tplTransform.parent.gameObject, tplTransform.gameObject, 30, false);

            LetterPanel = transform.Find("Right/Letter");
            LetterPeopleNum = LetterPanel.Find("people/num").GetComponent<IXUILabel>();
            LetterDesName = LetterPanel.Find("PLname").GetComponent<IXUILabel>();
            LetterDesContent = LetterPanel.Find("Label").GetComponent<IXUILabel>();
            LetterShareTex = LetterPanel.Find("code/btn01").GetComponent<IXUISprite>();
            LetterShareImg = LetterPanel.Find("code/btn02").GetComponent<IXUISprite>();
            LetterSlider = LetterPanel.Find("Progress").GetComponent<IXUISlider>();
            LetterCodeNO = LetterPanel.Find("codeNO");
 
            tplTransform = LetterPanel.Find("Progress/Grid/ChestsTpl");
            ChestsPool.SetupPool(tplTransform.parent.gameObject, tplTransform.gameObject, 30, false);
            // This label belongs to the share-text button, so the recruit code is drawn on that
            // button.
            LetterCode = LetterPanel.Find("code/btn01/Label").GetComponent<IXUILabel>();

        }

    }

}
