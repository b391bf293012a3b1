/*
 * Runs the full-screen battle pass window: a vertical tab strip with one tab per BattlePassEnum
 * value, and a right-hand area that shows one of three page handlers (book, competition, task).
 * Init creates all three handlers under the right container and builds the tabs. OnShow checks
 * either the Task tab, when the document's fromDailyTaskFollow flag is set, or the Book tab. A tab
 * check goes through OnTabClicked to RefreshUi, which hides the current handler, lets
 * SetupHandlers swap m_CurrHandler, and shows the new one. RefreshRedPoint sets each tab's dot
 * from the document's flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;

namespace XMainClient.UI
{
	internal class BattlePassDlg : UICommon.DlgBase<BattlePassDlg, BattlePassBehaviour> 
	{
        private XBattlePassDocument _doc
        {
            get
            {
                return XBattlePassDocument.Doc;
            }
        }

        public override string fileName
		{
			get
			{
				return "GameSystem/BattlePass/BattlePasDlg";
			}
		}

        public override bool autoload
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

        public override bool pushstack
        {
            get
            {
                return true;
            }
        }

        public override bool fullscreenui
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Both maps are keyed by tab value and refilled by InitTabs. OnShow and RefreshRedPoint
        /// index them.
        /// </summary>
        Dictionary<BattlePassEnum, IXUICheckBox> m_TabsDic = new Dictionary<BattlePassEnum, IXUICheckBox>();
        Dictionary<BattlePassEnum, GameObject> m_TabsRedPointDic = new Dictionary<BattlePassEnum, GameObject>();
        /// <summary>
        /// At Init this still holds the enum's default value, so InitTabs first checks whichever
        /// tab has that value.
        /// </summary>
        BattlePassEnum m_selectSys;
        DlgHandlerBase m_CurrHandler;
        
        public BattlePassBookHandler _battlePassBookHandler = null;
        public BattlePassTaskHandler _battlePassTaskHandler = null;
        public BattlePassCompetitionHandler _battlePassCompetitionHandler = null;

        protected override void Init()
        {
            base.Init();
            // All three handlers are created up front. SetupHandlers later calls EnsureCreate
            // again on the same fields only to get the one to show.
            DlgHandlerBase.EnsureCreate(ref _battlePassBookHandler, uiBehaviour.m_rightTra, false, this);
            DlgHandlerBase.EnsureCreate(ref _battlePassCompetitionHandler, uiBehaviour.m_rightTra, false, this);
            DlgHandlerBase.EnsureCreate(ref _battlePassTaskHandler, uiBehaviour.m_rightTra, false, this);
            
            InitTabs(m_selectSys);
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            uiBehaviour.m_BtnClose.RegisterClickEventHandler(OnCloseClick);
            uiBehaviour.m_BtnTips.RegisterSpriteClickEventHandler(OnTipsClick);
        }
        
        protected override void OnShow()
        {
            base.OnShow();
            
            //处理从每日任务界面跳过来处理
            if (_doc.fromDailyTaskFollow)
            {
                // The jump flag is consumed here, so the next ordinary open lands on the Book tab.
                m_TabsDic[BattlePassEnum.Task].ForceSetFlag(true);
                _doc.fromDailyTaskFollow = false;
            }
            else
            {
                m_TabsDic[BattlePassEnum.Book].ForceSetFlag(true);    
            }
            
            // OnHide hid the current handler, so reopening the window shows it again.
            if (m_CurrHandler != null) m_CurrHandler.SetVisible(true);
        }
        
        public override void StackRefresh()
        {
            base.StackRefresh();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }
        
        protected override void OnHide()
        {
            base.OnHide();
            if (m_CurrHandler != null) m_CurrHandler.SetVisible(false);
            
            // Clearing the flag on hide stops a jump request left over from earlier from selecting
            // the Task tab on a later open.
            _doc.fromDailyTaskFollow = false;
        }

        protected override void OnUnload()
        {
            base.OnUnload();
            DlgHandlerBase.EnsureUnload(ref _battlePassBookHandler);
            DlgHandlerBase.EnsureUnload(ref _battlePassTaskHandler);
            DlgHandlerBase.EnsureUnload(ref _battlePassCompetitionHandler);
        }

        private bool OnCloseClick(IXUIButton btn)
        {
            SetVisible(false, true);
            return true;
        }
        
        private void OnTipsClick(IXUISprite sp)
        {
            XCommonHelpTipView.singleton.ShowHelp(XSysDefine.XSys_BattlePass);
        }

        /// <summary>
        /// Returns all pooled tabs and rebuilds one per enum value, in declaration order. Tab i is
        /// placed at y = -TplHeight * i, so with a height of 80 the tabs sit at 0, -80 and -160.
        /// Each title is looked up as "BattlePassTitle" followed by the value's number.
        /// </summary>
        private void InitTabs(BattlePassEnum sys)
        {
            int i = 0;
            uiBehaviour.m_TabPool.ReturnAll(false);
            m_TabsDic.Clear();
            m_TabsRedPointDic.Clear();
            foreach(BattlePassEnum val in Enum.GetValues(typeof(BattlePassEnum)))
            {
                GameObject tabObj = uiBehaviour.m_TabPool.FetchGameObject(false);
                tabObj.transform.parent = uiBehaviour.m_tabParent;
                tabObj.transform.localScale = Vector3.one;
                tabObj.transform.localPosition = new Vector3(0, -uiBehaviour.m_TabPool.TplHeight * i, 0);
                i++;
                IXUICheckBox tabCheckBox = tabObj.transform.Find("Bg").GetComponent("XUICheckBox") as IXUICheckBox;
                tabCheckBox.ID = (ulong)val;
                InitTabInfo(tabCheckBox.gameObject, XStringDefineProxy.GetString("BattlePassTitle"+(uint)val));
                tabCheckBox.RegisterOnCheckEventHandler(OnTabClicked);
                // When coming from the daily task page, no tab is checked here, because OnShow
                // checks the Task tab instead.
                if (val == sys && !_doc.fromDailyTaskFollow)
                {
                    tabCheckBox.ForceSetFlag(true);
                }
                else
                {
                    tabCheckBox.ForceSetFlag(false);
                }
                GameObject redPoint = tabObj.transform.Find("Bg/RedPoint").gameObject;
                redPoint.SetActive(false);
                m_TabsDic.Add(val, tabCheckBox);
                m_TabsRedPointDic.Add(val, redPoint);
            }
        }

        private void InitTabInfo(GameObject tab,string tabName)
        {
            IXUILabel labelNormal = tab.transform.Find("TextLabel").GetComponent("XUILabel") as IXUILabel;
            IXUILabel labelSelect = tab.transform.Find("SelectedTextLabel").GetComponent("XUILabel") as IXUILabel;
            labelNormal.SetText(tabName);
            labelSelect.SetText(tabName);
        }

        /// <summary>
        /// Uncheck events are ignored. The tab's ID is cast back to the enum value stored in
        /// InitTabs.
        /// </summary>
        public bool OnTabClicked(IXUICheckBox checkbox)
        {
            if (!checkbox.bChecked) return false;

            var sys = (BattlePassEnum)checkbox.ID;

            return RefreshUi(sys);
        }

        /// <summary>
        /// The old handler is hidden before SetupHandlers replaces m_CurrHandler. After the swap it
        /// could no longer be reached, and it would stay visible in the shared right container.
        /// </summary>
        private bool RefreshUi(BattlePassEnum sys)
        {
            if (m_CurrHandler != null)
            {
                m_CurrHandler.SetVisible(false);
            }

            SetupHandlers(sys);

            if (m_CurrHandler != null)
            {
                m_CurrHandler.SetVisible(true);
            }

            return true;
        }
        
        /// <summary>
        /// A value outside the three cases leaves m_CurrHandler unchanged, so the previous page is
        /// shown again.
        /// </summary>
        void SetupHandlers(BattlePassEnum sys)
        {
            m_selectSys = sys;

            switch (sys)
            {
                case BattlePassEnum.Book:
                    m_CurrHandler = DlgHandlerBase.EnsureCreate(ref _battlePassBookHandler, uiBehaviour.m_rightTra, false, this);
                    break;
                case BattlePassEnum.Competition:
                    m_CurrHandler = DlgHandlerBase.EnsureCreate(ref _battlePassCompetitionHandler, uiBehaviour.m_rightTra, false, this);
                    break;
                case BattlePassEnum.Task:
                    m_CurrHandler = DlgHandlerBase.EnsureCreate(ref _battlePassTaskHandler, uiBehaviour.m_rightTra, false, this);
                    break;
            }
        }

        public void RefreshRedPoint()
        {
            foreach(var item in m_TabsRedPointDic)
            {
                BattlePassEnum sys = item.Key;
                GameObject redPointObj = m_TabsRedPointDic[sys];
                bool redPoint = false;
                switch (sys)
                {
                    case BattlePassEnum.Book:
                        redPoint = _doc.BookRedPoint;
                        break;
                    case BattlePassEnum.Task:
                        // The Task tab covers both weekly and daily tasks, so either flag lights
                        // its dot.
                        redPoint = (_doc.WeekTaskRedPoint || _doc.DailyTaskRedPoint);
                        break;
                    case BattlePassEnum.Competition:
                        redPoint = _doc.SeasonTaskRedPoint;
                        break;
                }
                redPointObj.SetActive(redPoint);
            }
        }
	}
}
