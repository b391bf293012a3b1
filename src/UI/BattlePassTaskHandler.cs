/*
 * Runs a battle pass task panel with two tabs built from a pooled template, a left summary of pass
 * experience and a scrolling list of tasks. Init finds the widgets, builds the tabs and registers
 * this handler on the shared XBattlePassDocument as its TaskHandler. Picking a tab stores the type
 * and asks the document for that type's task info. The public Refresh then reads the document's
 * state to redraw red points, the summary and the list. The wrap content fills each visible row
 * through OnTaskWrapContentUpdate from _doc.TargetTaskList. The IsResetPostion flag, shared across
 * these steps, decides whether the list scrolls back to the top.
 */
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
    class BattlePassTaskHandler : DlgHandlerBase
    {
        XBattlePassDocument _doc;
        /// <summary>
        /// Remembered so that StackRefresh asks again for the tab the player last picked; Daily
        /// until a tab is clicked.
        /// </summary>
        BattlePassTaskEnum CurrType = BattlePassTaskEnum.Daily;
        private XUIPool m_TabPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
        List<BattlePassTaskData> TargetList = new List<BattlePassTaskData>();
        /// <summary>
        /// Keyed by the enum cast from tab index 1 or 2; each box's ID carries the same index back
        /// into OnTabClick.
        /// </summary>
        Dictionary<BattlePassTaskEnum, IXUICheckBox> TabDic = new Dictionary<BattlePassTaskEnum, IXUICheckBox>();
        Dictionary<BattlePassTaskEnum, GameObject>TabRedPointDic = new Dictionary<BattlePassTaskEnum, GameObject>();

        IXUISprite m_Bar;
        IXUISprite m_Icon;
        IXUILabel m_Num;
        IXUISprite m_TextureBook;
        Transform m_LeftFrame;

        IXUIScrollView m_TaskScollView;
        IXUIWrapContent m_TaskWrapContent;

        /// <summary>
        /// When true, the next RefreshTaskList scrolls the list to the top; a tab change or show
        /// sets it, and claiming a reward clears it so the list stays where the player was.
        /// </summary>
        bool IsResetPostion = true;

        protected override string FileName
        {
            get
            {
                return "GameSystem/BattlePass/BattlePasTaskFrame";
            }
        }

        protected override void Init()
        {
            base.Init();
            _doc = XBattlePassDocument.Doc;
            // Registering here gives the document a reference to this handler.
            _doc.TaskHandler = this;

            m_Bar = PanelObject.transform.Find("Left/Texture_book/bar").GetComponent("XUISprite") as IXUISprite;
            m_Icon = PanelObject.transform.Find("Left/icon/icon").GetComponent("XUISprite") as IXUISprite;
            m_Num = PanelObject.transform.Find("Left/icon/num").GetComponent("XUILabel") as IXUILabel;
            m_TextureBook = PanelObject.transform.Find("Left/Texture_book").GetComponent("XUISprite") as IXUISprite;
            m_LeftFrame = PanelObject.transform.Find("Left");
            // Kept hidden until RefreshMiniInfo has filled it, so empty values are not shown.
            m_LeftFrame.gameObject.SetActive(false);

            m_TaskScollView = PanelObject.transform.Find("Right/ScrollView").GetComponent("XUIScrollView") as IXUIScrollView;
            m_TaskWrapContent = PanelObject.transform.Find("Right/ScrollView/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;

            var tplTrans = PanelObject.transform.Find("Right/TabTpl");
            m_TabPool.SetupPool(tplTrans.parent.gameObject, tplTrans.gameObject, 5, false);

            InitTabs();
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
             m_TaskWrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(OnTaskWrapContentUpdate));
        }

        protected override void OnShow()
        {
            base.OnShow();
            IsResetPostion = true;

            // Setting bChecked and then calling OnTabClick directly makes every show start on
            // Daily and request its tasks.
            if (TabDic.ContainsKey(BattlePassTaskEnum.Daily))
            {
                TabDic[BattlePassTaskEnum.Daily].bChecked = true;
                OnTabClick(TabDic[BattlePassTaskEnum.Daily]);
            }
            
        }

        public override void StackRefresh()
        {
            _doc.ReqTaskInfo(CurrType, false);
        }
        protected override void OnHide()
        {
            base.OnHide();
        }

        public override void OnUnload()
        {
            base.OnUnload();
        }

        void InitTabs()
        {
            TabDic.Clear();
            TabRedPointDic.Clear();

            Vector3 tplPos = this.m_TabPool.TplPos;
            float tplWidth = this.m_TabPool.TplWidth;
            this.m_TabPool.ReturnAll(false);

            // Builds exactly two tabs, with keys 1 and 2; RefreshRedPoint indexes Daily and Week,
            // so those enum values must be 1 and 2 or its lookups throw.
            for (int i = 1; i <= 2; i++)
            {
                GameObject gameObject = this.m_TabPool.FetchGameObject(false);
                // Lays tabs side by side: tab 1 sits at the template position, tab 2 one template
                // width to its right.
                gameObject.transform.localPosition = tplPos + new Vector3((i - 1) * tplWidth, 0f);

                IXUICheckBox box = gameObject.transform.Find("bg").GetComponent("XUICheckBox") as IXUICheckBox;
                IXUILabel label = gameObject.transform.Find("bg/TextLabel").GetComponent("XUILabel") as IXUILabel;
                IXUILabel label2 = gameObject.transform.Find("bg/SelectedTextLabel").GetComponent("XUILabel") as IXUILabel;
                GameObject redPoint = gameObject.transform.Find("bg/RedPoint").gameObject;
                redPoint.SetActive(false);
                label.SetText(XStringDefineProxy.GetString("BattlePassTaskTitle" + i.ToString()));
                label2.SetText(XStringDefineProxy.GetString("BattlePassTaskTitle" + i.ToString()));
                box.ID = (ulong)((long)i);
                box.RegisterOnCheckEventHandler(OnTabClick);

                TabDic.Add((BattlePassTaskEnum)i, box);
                TabRedPointDic.Add((BattlePassTaskEnum)i, redPoint);
            }
        }

        bool OnTabClick(IXUICheckBox box)
        {
            // The check handler also fires when a box is unchecked; returning early there stops
            // the tab being left from sending a second request.
            if (!box.bChecked)
            {
                return false;
            }

            IsResetPostion = true;
            BattlePassTaskEnum t = (BattlePassTaskEnum)(int)box.ID;
            CurrType = t;
            _doc.ReqTaskInfo(t, false);
            return true;
        }
         
        public void Refresh()
        {
            RefreshRedPoint();
            RefreshMiniInfo();
            RefreshTaskList();
        }
        void RefreshMiniInfo()
        {
            if (_doc.Type == TALNEVEX.BattlePassType.kBattlePass_Free)
            {
                m_TextureBook.SetSprite("book01_big");
            }
            else
            {
                m_TextureBook.SetSprite("book02_big");
            }

            // Multiplying by 1f forces float division; for example, 30 exp of 100 per level gives
            // a fill of 0.3, where integer division would give 0.
            m_Bar.SetFillAmount(1f * _doc.Exp / _doc.BattlePassExpPerLevel);
            m_Num.SetText(XSingleton<XCommon>.singleton.StringCombine(_doc.Exp.ToString(), "/", _doc.BattlePassExpPerLevel.ToString()));

            if (m_LeftFrame.gameObject.activeSelf == false)
            {
                m_LeftFrame.gameObject.SetActive(true);
            }
        }
        void RefreshTaskList()
        {
            // Only the count is passed; row contents come from OnTaskWrapContentUpdate reading the
            // same list, so both must see the same TargetTaskList.
            m_TaskWrapContent.SetContentCount(_doc.TargetTaskList.Count, false);
            if (IsResetPostion)
            {
                m_TaskScollView.ResetPosition();
            }
        }
        void OnTaskWrapContentUpdate(Transform t, int index)
        {
            // Drops indexes outside the list, which can occur while the count and the visible rows
            // differ.
            if (index < 0 || index >= _doc.TargetTaskList.Count)
            {
                return;
            }

            BattlePassTaskData data = _doc.TargetTaskList[index];
            if (data == null)
            {
                return;
            }

            IXUILabel title = t.Find("Title").GetComponent("XUILabel") as IXUILabel;
            IXUILabel num = t.Find("num").GetComponent("XUILabel") as IXUILabel;

            title.SetText(data.row.Title);
            if (!string.IsNullOrEmpty(data.row.Condition))
            {
                num.SetVisible(true);

                // The required amount is the last '='-separated field of Condition and must parse
                // as an integer; for a condition ending in "=5" with progress 3 the label reads
                // "3/5".
                string[] ss = data.row.Condition.Split('=');
                int need = int.Parse(ss[ss.Length - 1]);

                num.SetText(XSingleton<XCommon>.singleton.StringCombine(data.progress.ToString(), "/", need.ToString()));
            }
            else
            {
                num.SetVisible(false);
            }

            int i = 0;
            // Walks slots ItemTpl1 upward, stopping at the first slot the row lacks. Reward
            // entries fill the first slots, the next slot shows the task's Exp as the level item,
            // and the rest are hidden. With 2 rewards: slots 1–2 rewards, slot 3 exp, slots 4–10
            // hidden.
            for (; i < Math.Max(data.row.Reward.Count, 10); i++)
            {
                var tr = t.Find("Grid/ItemTpl" + (i + 1).ToString());
                if (tr == null)
                {
                    break;
                }

                int id;
                int num2;
                if (i < data.row.Reward.Count)
                {
                    tr.gameObject.SetActive(true);
                    id = (int)data.row.Reward[i, 0];
                    num2 = (int)data.row.Reward[i, 1];
                }
                else if (i == data.row.Reward.Count)
                {
                    id = _doc.BattlePassLevelItem;
                    num2 = (int)data.row.Exp;
                    tr.gameObject.SetActive(true);
                }
                else
                {
                    tr.gameObject.SetActive(false);
                    continue;
                }

                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(tr.gameObject, id, num2, false); 
                IXUISprite sprite = tr.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                // The item id rides on the icon's ID so the shared item click handler knows which
                // item to show.
                sprite.ID = (ulong)(uint)id;
                sprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
            }

            IXUIButton btn = t.Find("btn").GetComponent("XUIButton") as IXUIButton;
            GameObject fetched = t.Find("Fetched").gameObject;
            IXUILabel linkTo = t.Find("LinkTo").GetComponent("XUILabel") as IXUILabel;
            // Rows are reused while scrolling, so all three status widgets are hidden before the
            // one for this task is shown.
            btn.SetVisible(false);
            fetched.SetActive(false);
            linkTo.SetVisible(false);

            // Status 0 shows a link or tip, 1 shows the claim button and 2 shows the fetched mark;
            // any other value leaves all three hidden.
            if(data.status == 0)
            {
                linkTo.SetVisible(true);
                linkTo.ID = (ulong)data.row.SysID;

                // SysID 0 means there is no system to open; the click handler is cleared so a
                // reused row does not keep the earlier one.
                if (data.row.SysID == 0)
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
            else if (data.status == 1)
            {
                // The button's ID carries the task Id that FetchTaskReward sends with the claim
                // request.
                btn.ID = data.Id;
                btn.SetVisible(true);
                btn.RegisterClickEventHandler(FetchTaskReward);
               
            }
            else if (data.status == 2)
            {
                fetched.SetActive(true);
            }

        }
        bool FetchTaskReward(IXUIButton btn)
        {
            _doc.ReqTaskReward((uint)btn.ID);
            // Claiming keeps the scroll position, so the Refresh that follows updates the row in
            // place.
            IsResetPostion = false;

            return true;
        }

        void OnUnCompleteClick(IXUILabel label)
        {
            // ID was set from the row's SysID when the task was drawn.
            int sysId = (int)label.ID;

            if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(sysId))
            {
                XSingleton<XGameSysMgr>.singleton.OpenSystem(sysId);
            }
            else
            {
                int lv = XSingleton<XGameSysMgr>.singleton.GetSysOpenLevel(sysId);
                // When the system is still locked, its open level is put into the
                // BattlePassTaskTips3 text and shown in the "fece00" colour.
                XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("BattlePassTaskTips3"), lv), "fece00");
            }
            
        }

        void RefreshRedPoint()
        {
            // Both keys come from InitTabs; each tab's red dot follows the document's flag for
            // that task type.
            TabRedPointDic[BattlePassTaskEnum.Daily].SetActive(_doc.DailyTaskRedPoint);
            TabRedPointDic[BattlePassTaskEnum.Week].SetActive(_doc.WeekTaskRedPoint);
        }
    }
}
