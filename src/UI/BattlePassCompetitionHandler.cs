/*
 * Shows the battle pass season tasks one week at a time, with a row of week tabs above a recycled
 * task list and an experience summary on the left. OnShow rebuilds the week tabs from the
 * document's MaxWeek and OpenWeek, selects week 1 and asks the document for season task info. Init
 * stores this handler on the document, and Refresh redraws the view from the document's
 * TargetTaskList. RefreshTaskList copies the tasks of CurrWeek into CurTaskList, which feeds the
 * wrap content's per-row callback. WeekBox and TabRedPoint map week numbers to each tab's checkbox
 * and red dot for Refresh and RefreshRedPoint.
 */
using System;
using System.Collections.Generic;
using XUtliPoolLib;
using UILib;
using UnityEngine;

namespace XMainClient.UI
{
	internal class BattlePassCompetitionHandler : DlgHandlerBase
	{
        protected override string FileName
        {
            get
            {
                return "GameSystem/BattlePass/BattlePasCompetitionFrame";
            }
        }

        private XBattlePassDocument _doc;
        private IXUISprite m_Bar;
        private IXUISprite m_Icon;
        private IXUILabel m_Num;
        private IXUISprite m_TextureBook;
        private Transform m_LeftFrame;
        private IXUIScrollView m_TaskScollView;
        private IXUIWrapContent m_TaskWrapContent;
        private IXUIScrollView m_WeekScollView;
        private IXUIList m_WeekList;
        
        private XUIPool m_WeekPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        
        private List<BattlePassTaskData> CurTaskList = new List<BattlePassTaskData>();
        private Dictionary<UInt32, IXUICheckBox> WeekBox = new Dictionary<UInt32, IXUICheckBox>();
        private Dictionary<UInt32, GameObject> TabRedPoint = new Dictionary<UInt32, GameObject>();
        private UInt32 CurrWeek;
        /// <summary>
        /// FetchTaskReward clears this so the list keeps its scroll after a claim. OnShow and
        /// OnWeekClick set it again.
        /// </summary>
        private bool IsResetPostion = true; //需求:切换周数时重置滚动条位置
        /// <summary>
        /// Caches widget references, hides the left summary until RefreshMiniInfo first fills it,
        /// and prepares the pool of week tabs.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            
            _doc = XBattlePassDocument.Doc;
            _doc.CompetitionHandler = this;
            
            m_Bar             = PanelObject.transform.Find("Left/Texture_book/bar") .GetComponent("XUISprite")    as IXUISprite;
            m_Icon            = PanelObject.transform.Find("Left/icon/icon")        .GetComponent("XUISprite")    as IXUISprite;
            m_Num             = PanelObject.transform.Find("Left/icon/num")         .GetComponent("XUILabel")     as IXUILabel;
            m_TextureBook     = PanelObject.transform.Find("Left/Texture_book")     .GetComponent("XUISprite")    as IXUISprite;
            m_LeftFrame       = PanelObject.transform.Find("Left");
            m_LeftFrame.gameObject.SetActive(false);
            
            m_TaskScollView   = PanelObject.transform.Find("Right/TaskList")        .GetComponent("XUIScrollView") as IXUIScrollView;
            m_TaskWrapContent = PanelObject.transform.Find("Right/TaskList/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;
            m_WeekScollView   = PanelObject.transform.Find("Right/ScrollView")      .GetComponent("XUIScrollView") as IXUIScrollView;
            m_WeekList        = PanelObject.transform.Find("Right/ScrollView/Grid") .GetComponent("XUIList")       as IXUIList;
            Transform tr      = PanelObject.transform.Find("Right/ScrollView/Grid/Tpl");
            m_WeekPool.SetupPool(tr.parent.gameObject, tr.gameObject, 5, false);
        }
        
        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_TaskWrapContent.RegisterItemUpdateEventHandler(OnTaskWrapContentUpdate);
        }

        /// <summary>
        /// RefreshWeekList runs before CurrWeek is set to 1. Refresh later reads WeekBox[CurrWeek],
        /// so week 1 must have been built, which needs MaxWeek of at least 1.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            IsResetPostion = true;
            RefreshWeekList();
            CurrWeek = 1;
            m_WeekScollView.ResetPosition();
            _doc.ReqTaskInfo(BattlePassTaskEnum.Season, false);
        }

        /// <summary>
        /// Returning to this page through the UI stack only asks for fresh season data, without
        /// rebuilding tabs or resetting the week.
        /// </summary>
        public override void StackRefresh()
        {
            _doc.ReqTaskInfo(BattlePassTaskEnum.Season, false);
        }
        
        protected override void OnHide()
        {
            base.OnHide();

        }

        public override void OnUnload()
        {
            base.OnUnload();
        }
        
        /// <summary>
        /// If the current week's tab is already checked, the list is redrawn at once along with its
        /// red dots. Otherwise the tab is checked here. RefreshTaskList(false), called from
        /// OnWeekClick, does not touch red dots, so this branch recomputes them directly.
        /// </summary>
        public void Refresh()
        {
            RefreshMiniInfo();
            if(WeekBox[CurrWeek].bChecked)
                RefreshTaskList(true);
            else
            {
                WeekBox[CurrWeek].ForceSetFlag(true);
                RefreshRedPoint();
            }
        }
        
        void RefreshMiniInfo()
        {
            if (_doc.Type == TALNEVEX.BattlePassType.kBattlePass_Free)
                m_TextureBook.SetSprite("book01_big");
            else
                m_TextureBook.SetSprite("book02_big");
            // Exp is cast to float so the division is not truncated. Exp 30 with 100 per level
            // gives a fill of 0.3 and the label "30/100".
            m_Bar.SetFillAmount((float)_doc.Exp / _doc.BattlePassExpPerLevel);
            m_Num.SetText(XSingleton<XCommon>.singleton.StringCombine(_doc.Exp.ToString(),"/",_doc.BattlePassExpPerLevel.ToString()));
            if (!m_LeftFrame.gameObject.activeSelf)
            {
                m_LeftFrame.gameObject.SetActive(true);
            }
        }
        
        /// <summary>
        /// The server flag only decides whether week red dots are recomputed. A week switch passes
        /// false because the task data has not changed.
        /// </summary>
        public void RefreshTaskList(bool server = true)
        {
            CurTaskList.Clear();
            for (int i = 0; i < _doc.TargetTaskList.Count; i++)
            {
                if(_doc.TargetTaskList[i].row.Week ==CurrWeek)
                    CurTaskList.Add(_doc.TargetTaskList[i]);
            }

            if (server)
                RefreshRedPoint();
            
            // Setting the count makes the wrap content redraw its visible rows through
            // OnTaskWrapContentUpdate, registered in RegisterEvent.
            m_TaskWrapContent.SetContentCount(CurTaskList.Count, false);
            if (IsResetPostion)
                m_TaskScollView.ResetPosition();
        }
        
        
        /// <summary>
        /// Fills one recycled row from CurTaskList[index]. Every widget state is set explicitly,
        /// because a row keeps whatever the previous task left on it.
        /// </summary>
        private void OnTaskWrapContentUpdate(Transform t, int index)
        {
            if(index < 0 || index >= CurTaskList.Count)
                return;
            BattlePassTaskData task = CurTaskList[index];
            if(task == null)
                return;
            IXUILabel Title = t.Find("Title").GetComponent("XUILabel") as IXUILabel;
            IXUILabel Num = t.Find("num").GetComponent("XUILabel") as IXUILabel;
            Title.SetText(task.row.Title);
            //条件
            if (!string.IsNullOrEmpty(task.row.Condition))
            {
                Num.SetVisible(true);
                // The target is the text after the last '='. "x=3" with progress 1 shows "1/3". A
                // condition with no '=' is parsed whole.
                int cond = int.Parse(task.row.Condition.Split('=')[task.row.Condition.Split('=').Length - 1]);
                Num.SetText(XSingleton<XCommon>.singleton.StringCombine(task.progress.ToString(),"/",cond.ToString()));
            }
            else
            {
                Num.SetVisible(false);
            }
            
            // Reward slots are the templates ItemTpl1, ItemTpl2 and so on, and the loop stops at
            // the first missing one. The first Reward.Count slots show reward items and the next
            // slot shows the level item with the task's Exp as its count. Any later slots are
            // hidden. With 2 rewards, ItemTpl1 and ItemTpl2 show rewards, ItemTpl3 shows the exp
            // item and ItemTpl4 onward are hidden.
            for(int i = 0; i < Math.Max(task.row.Reward.Count, 10); i++)
            {
                Transform tpl = t.Find("Grid/ItemTpl" + (i + 1));
                if (tpl == null)
                    break;
                int itemid, count;
                if (i < task.row.Reward.Count)
                {
                    tpl.gameObject.SetActive(true);
                    // Column 0 of each Reward row is the item id and column 1 is its count.
                    itemid = (int) task.row.Reward[i, 0];
                    count = (int) task.row.Reward[i, 1];
                }
                else if(i == task.row.Reward.Count)
                {
                    itemid = _doc.BattlePassLevelItem;
                    count = (int)task.row.Exp;
                    tpl.gameObject.SetActive(true);
                }
                else
                {
                    tpl.gameObject.SetActive(false);
                    continue;
                }
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(tpl.gameObject, itemid, count, false);
                IXUISprite Icon = tpl.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                // The item id is stored on the sprite so the shared OnItemClick handler can tell
                // which item was tapped.
                Icon.ID = (UInt64)(uint) itemid;
                Icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
            }
            
            //领取状态
            IXUIButton Btn = t.Find("btn").GetComponent("XUIButton") as IXUIButton;
            GameObject fetched = t.Find("Fetched").gameObject;
            IXUILabel linkTo = t.Find("LinkTo").GetComponent("XUILabel") as IXUILabel;
            // The link, claim button and fetched mark all start hidden, and then the status shows
            // at most one of them. Status 0 shows the link, 1 the claim button and 2 the fetched
            // mark. Any other status shows none.
            Btn.SetVisible(false);
            fetched.SetActive(false);
            linkTo.SetVisible(false);

            if (task.status == 0)
            {
                linkTo.SetVisible(true);
                linkTo.ID = task.row.SysID;
                // A SysID of 0 has nothing to jump to, so only tip text is shown. The click
                // handler is cleared with null so the recycled label does not keep
                // OnUnCompleteClick from an earlier task.
                if (task.row.SysID == 0)
                {
                    linkTo.SetText(XStringDefineProxy.GetString("BattlePassTaskTips1"));
                    linkTo.RegisterLabelClickEventHandler(null);
                }
                else
                {
                    linkTo.SetText(XStringDefineProxy.GetString("BattlePassTaskTips2"));
                    linkTo.RegisterLabelClickEventHandler(OnUnCompleteClick);
                }
            }
            else if(task.status == 1)
            {
                // The task id travels on the button's ID and is read back by FetchTaskReward.
                Btn.ID = task.Id;
                Btn.SetVisible(true);
                Btn.RegisterClickEventHandler(FetchTaskReward);
            }
            else if (task.status == 2)
            {
                fetched.SetActive(true);
            }
        }
        
        private bool FetchTaskReward(IXUIButton btn)
        {
            _doc.ReqTaskReward((UInt32)btn.ID);
            IsResetPostion = false;
            return true;
        }
        
        /// <summary>
        /// Opens the system stored in the label's ID if it is open. Otherwise it shows a tip with
        /// that system's open level, coloured with the hex colour "fece00".
        /// </summary>
        private void OnUnCompleteClick(IXUILabel label)
        {
            int SystemId = (int)label.ID;
            if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(SystemId))
            {
                XSingleton<XGameSysMgr>.singleton.OpenSystem(SystemId);
            }
            else
            {
                int openLevel = XSingleton<XGameSysMgr>.singleton.GetSysOpenLevel(SystemId);
                XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("BattlePassTaskTips3"),openLevel), "fece00");
            }
        }
        
        /// <summary>
        /// Builds one tab for each week from 1 to MaxWeek. Weeks up to OpenWeek are enabled,
        /// earlier weeks show the pass mark and the open week shows the not-passed mark. Later
        /// weeks are disabled and locked, with their name hidden. The last week shows neither mark.
        /// With MaxWeek 4 and OpenWeek 2: week 1 shows pass, week 2 not-passed, week 3 locked and
        /// not-passed, and week 4 locked with no mark.
        /// </summary>
        private void RefreshWeekList()
        {
            // Both maps are cleared first, so the Add calls below do not throw when the page is
            // shown again.
            WeekBox.Clear();
            TabRedPoint.Clear();
            m_WeekPool.ReturnAll(false);
            for (uint i = 1; i <= _doc.MaxWeek; i++)
            {
                GameObject obj = m_WeekPool.FetchGameObject(false);
                IXUICheckBox Btn = obj.transform.GetComponent("XUICheckBox") as IXUICheckBox;
                GameObject Lock = obj.transform.Find("lock").gameObject;
                GameObject Pass = obj.transform.Find("pass").gameObject;
                GameObject NoPass = obj.transform.Find("Nopass").gameObject;
                IXUILabel Name = obj.transform.Find("nameBg/name").GetComponent("XUILabel") as IXUILabel;
                Name.SetText(XStringDefineProxy.GetString("BattlePassWeek" + i));
                GameObject Reddot = obj.transform.Find("Reddot").gameObject;
                Reddot.SetActive(false);
                Btn.ID = i;

                if (_doc.OpenWeek >= i)
                {
                    Name.SetVisible(true);
                    Btn.SetEnable(true);
                    Lock.SetActive(false);
                    NoPass.SetActive(false);
                    Pass.SetActive(true);
                    if (_doc.OpenWeek == i)
                    {
                        NoPass.SetActive(true);
                        Pass.SetActive(false);
                    }
                }
                else
                {
                    Name.SetVisible(false);
                    Btn.SetEnable(false);
                    Lock.SetActive(true);
                    NoPass.SetActive(true);
                    Pass.SetActive(false);
                }

                if (i == _doc.MaxWeek)
                {
                    NoPass.SetActive(false);
                    Pass.SetActive(false);
                }


                Btn.RegisterOnCheckEventHandler(OnWeekClick);
                WeekBox.Add(i, Btn);
                TabRedPoint.Add(i, Reddot);
            }
            m_WeekList.Refresh();
            m_TaskScollView.ResetPosition();
        }
        
        /// <summary>
        /// Returns early when the box is being unchecked, so only the newly checked week redraws
        /// the list.
        /// </summary>
        private bool OnWeekClick(IXUICheckBox box)
        {
            if (!box.bChecked)
                return false;
            UInt32 week = (uint) box.ID;
            CurrWeek = week;
            IsResetPostion = true;
            RefreshTaskList(false);
            return true;
        }
        
        private void RefreshRedPoint()
        {
            // The array is indexed directly by week number, so weeks 0 to 19 fit.
            bool[] hasComplete = new bool[20];
            Array.Clear(hasComplete, 0, 20);
            for (int i = 0; i < _doc.TargetTaskList.Count; i++)
            {
                BattlePassTaskData task = _doc.TargetTaskList[i];
                // Status 1 is a finished task with its reward not yet claimed, the same state that
                // shows the claim button.
                if (task.status == 1)
                {
                    hasComplete[(int) task.row.Week] = true;
                }
            }

            // Only weeks up to min(MaxWeek, OpenWeek) are updated, so locked weeks keep the hidden
            // dot set in RefreshWeekList. MaxWeek 4 with OpenWeek 6 updates weeks 1 to 4.
            for (int i = 1; i <= Math.Min(_doc.MaxWeek,_doc.OpenWeek); i++)
            {
                GameObject go = TabRedPoint[(uint)i];
                if (go != null)
                {
                    go.SetActive(hasComplete[i]);
                }
            }
        }
	}
}
