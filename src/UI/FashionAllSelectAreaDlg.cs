/*
 * Lets the player pick a top-level area and submits that choice, asking the player to confirm a
 * cost when the choice is not free. Init builds a combo box over the area object, fills it from
 * the area table and hooks its selection into BigSelect. OnShow asks the document for the region
 * state. The OK button either sends the request at once or, through a modal dialog, after the
 * player accepts the cost shown. Both paths send the chosen big area with zero as the second value
 * and then hide the dialog.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
    internal class FashionAllSelectAreaBehaviour : DlgBehaviourBase
    {
        public IXUIButton m_BtnOk;
        public IXUIButton m_BtnClose;
        public GameObject m_Biggo;
        public IXUILabel m_BigLabel;

        private void Awake()
        {
            this.m_BtnOk = (this.transform.Find("Bg/Select1").GetComponent("XUIButton") as IXUIButton);
            this.m_BtnClose = (this.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
            this.m_Biggo = base.transform.Find("Bg/ProfFrame1").gameObject;
            this.m_BigLabel = (this.transform.Find("Bg/ProfFrame1/Select/Label").GetComponent("XUILabel") as IXUILabel);
        }
    }


    internal class FashionAllSelectAreaDlg : DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>
    {
        #region Member Function

        private XFashionAllRankDocument _Doc = null;

        private FashionAllAreaBox bigcombox;

        /// <summary>
        /// Holds the ID of the area last chosen in the combo box. It stays 0 until a choice is
        /// made.
        /// </summary>
        private int BigSelect;
        private int SmallSelect;

        public override bool autoload
        {
            get { return true; }
        }

        public override bool pushstack
        {
            get { return true; }
        }

        public override string fileName
        {
            get { return "Overseas/SelectAreaDlg"; }
        }

        protected override void Init()
        {
            base.Init();
            _Doc = XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID);

            bigcombox = new FashionAllAreaBox(uiBehaviour.m_Biggo, new ComboboxClickEventHandler(OnSelectBigPart));
            InitData();
        }

        private void InitData()
        {
            for (int i = 0; i < _Doc.FashionAllAreaTable.Table.Length; i++)
            {
                XUtliPoolLib.FashionAllArea.RowData v = _Doc.FashionAllAreaTable.Table[i];

                // Only rows with Fatherid 0 are listed. Each one shows its Name looked up in the
                // string table and carries its ID as the value handed to OnSelectBigPart.
                if (v.Fatherid == 0)
                {
                    bigcombox.AddItem(XStringDefineProxy.GetString(v.Name), (int)v.ID);
                }
            }

            // Refresh runs once, after all items are added.
            bigcombox.Refresh();
        }

        protected override void OnShow()
        {
            base.OnShow();

            // The region state is requested on each show. IsFree, which OK checks, is read from
            // this document.
            _Doc.ReqGetRegoinState();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();

            uiBehaviour.m_BtnClose.RegisterClickEventHandler(OnCloseClick);

            uiBehaviour.m_BtnOk.RegisterClickEventHandler(OnOkClick);
        }

        protected override void OnHide()
        {
            base.OnHide();
        }

        protected override void OnUnload()
        {
            base.OnUnload();
        }

        private bool OnCloseClick(IXUIButton btn)
        {
            SetVisibleWithAnimation(false, null);
            return true;
        }

        private bool OnOkClick(IXUIButton btn)
        {
            if (_Doc.IsFree)
            {
                // The second argument is always 0 here, so SmallSelect is not sent.
                _Doc.ReqSelectRegoin(BigSelect, 0);
                SetVisible(false);
            }
            else
            {
                //收费确认
                SeqList<int> v = XSingleton<XGlobalConfig>.singleton.GetSequenceList("RegionSetItem", true);

                // Row 0 of the "RegionSetItem" config list gives the cost: column 0 is the item
                // type and column 1 the amount. Both are formatted with the item's icon into the
                // tip.
                string itemString = XLabelSymbolHelper.FormatCostWithIcon(v[0, 1], (ItemEnum)v[0, 0]);

                string str = string.Format(XStringDefineProxy.GetString("FashionSelectAreaTip1"), itemString);

                // Nothing is sent at this point. The request goes out only from OnCheckOkClick,
                // when OK is pressed in the dialog.
                XSingleton<UiUtility>.singleton.ShowModalDialog(str, XStringDefineProxy.GetString("COMMON_OK"),
                    XStringDefineProxy.GetString("COMMON_CANCEL"),
                    OnCheckOkClick);
            }


            return true;
        }

        private bool OnCheckOkClick(IXUIButton btn)
        {
            _Doc.ReqSelectRegoin(BigSelect, 0);
            SetVisible(false);
            return true;
        }
        private void OnSelectBigPart(int value)
        {
            BigSelect = value;
        }
        private void OnSelectSmallPart(int value)
        {
            SmallSelect = value;
        }
        #endregion
    }
}
