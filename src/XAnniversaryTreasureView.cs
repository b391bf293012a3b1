/*
 * A full-screen dialog for a treasure-hunt event: it shows a grid of prize items with their
 * remaining counts, a progress bar marked with milestone chests, and four tabs that list hunt
 * records or rankings. Opening the dialog sends a request for the event info, and each tab click
 * sends its own record or rank query. The document's reply data comes back through the public
 * refresh methods (RefreshUI, QuickRefreshUI, RefreshRankUI, RefreshRewardUI, ShowResultUI).
 * OnUpdate re-sends the current tab's query on a timer and drives the reset countdown. Hiding or
 * unloading the dialog sends a close request and resets the cached progress value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
    internal class XAnniversaryTreasureView : XMainClient.UI.UICommon.DlgBase<XAnniversaryTreasureView, XAnniversaryTreasureBehaviour>
    {
        public override bool autoload { get { return true; } }

        public override bool hideMainMenu { get { return true; } }

        public override bool pushstack { get { return true; } }

        public override int sysid { get { return (int)XSysDefine.XSys_AnniversaryTreasures; } }

        public override bool fullscreenui { get { return true; } }

        public override string fileName { get { return "GameSystem/AnniversaryTreasure/AnniversaryTreasureDlg"; } }

        /// <summary>
        /// Applied to the icon and frame of items whose remaining count is zero; its value is
        /// (0,0,0,1), full alpha.
        /// </summary>
        private readonly Color GreyColor = new Color(0f, 0f, 0f, 1f);

        /// <summary>
        /// Restores the icon and frame tint of items that still have stock.
        /// </summary>
        private readonly Color WhiteColor = new Color(1f, 1f, 1f, 1f);

        /// <summary>
        /// Holds the count label of each drawn prize item, in the same order as the list given to
        /// InitItemsView. QuickRefreshUI indexes the incoming list by this order.
        /// </summary>
        public List<UILib.IXUILabel> m_labellist = new List<UILib.IXUILabel>();

        /// <summary>
        /// Item ids, index-aligned with m_labellist, so ReMindOneLight can find the label for an
        /// id.
        /// </summary>
        public List<int> m_labelid = new List<int>();

        public List<TreasureRankData> ranklist = new List<TreasureRankData>();

        public List<TreasureRecordData> recordlist = new List<TreasureRecordData>();

        /// <summary>
        /// Local x of the first milestone star; stars are spread linearly from here to m_StarEndX.
        /// </summary>
        private float m_StarStartX;

        private float m_StarEndX;

        /// <summary>
        /// Milestone rows from config: column 0 is the progress threshold, column 1 the chest item
        /// id, column 2 its count. The last row's threshold becomes m_Total.
        /// </summary>
        private SeqList<int> m_Starlist = new SeqList<int>();

        /// <summary>
        /// Read row by row next to m_Starlist; columns 0 and 1 make the "a-b" caption under each
        /// star, so it needs at least as many rows.
        /// </summary>
        private SeqList<int> m_TreasChestServer = new SeqList<int>();

        /// <summary>
        /// Poll interval in seconds, converted from a config value in milliseconds (for example
        /// 3000 becomes 3.0).
        /// </summary>
        private float m_RightRefreshTimes;

        /// <summary>
        /// Time of the last tab query; both OnUpdate and tab clicks reset it, so a poll does not
        /// follow a click at once.
        /// </summary>
        private DateTime _last_refresh_time = DateTime.Today;

        /// <summary>
        /// How many leading items have their "Fx" effect toggled by stock in QuickRefreshUI.
        /// </summary>
        private int m_VisibleFx;

        /// <summary>
        /// Initial value only; Init replaces it with the threshold of the last milestone row.
        /// </summary>
        private int m_Total = 2000;

        private int m_Current;

        /// <summary>
        /// -1 marks "nothing drawn yet", so the next RefreshProgress call always redraws. OnHide
        /// and OnUnload set it back to -1.
        /// </summary>
        private int m_LastCurrent = -1;

        /// <summary>
        /// Current tab id, 1 to 4. Tabs 1 and 2 show records, 3 and 4 show rankings; tab 3 also
        /// picks reward table 1 and the others table 2.
        /// </summary>
        private int selectindex;

        public XAnniversaryTreasureRewardHandler m_rewardhandler;

        private XAnniversaryTreasureDocument doc;

        private GameObject m_selectfx;

        /// <summary>
        /// Countdown to the next reset. It is seeded from doc.LeftTime in SetLeftTime and ticked in
        /// UpdateLeftTime.
        /// </summary>
        private XElapseTimer m_AutoRefreshTimeET = new XElapseTimer();
        /// <summary>
        /// While true, OnUpdate ticks the countdown each frame. It is set when the countdown is
        /// above zero and cleared when it reaches zero or when RefreshData runs.
        /// </summary>
        private bool m_AutoRefresh = false;

        // 0 开启1次 1开启5次
        private enum OpenEnum
        {
            /// <summary>
            /// Button ID 0 sends operation 1 and button ID 1 sends operation 2 in OnOpenClick.
            /// </summary>
            OpenOne = 0,
            OpenFive,
        }

        protected override void Init()
        {
            base.Init();

            // The document must be fetched first, because the rest of Init and every refresh path
            // read from it.
            doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);

            //开启按钮对应ID
            uiBehaviour.m_BtnOpenOne.ID = (ulong)OpenEnum.OpenOne;
            uiBehaviour.m_BtnOpenFive.ID = (ulong)OpenEnum.OpenFive;

            //标签对应ID
            uiBehaviour.m_Tab1.ID = 1;
            uiBehaviour.m_Tab2.ID = 2;
            uiBehaviour.m_Tab3.ID = 3;
            uiBehaviour.m_Tab4.ID = 4;
            
            // The milestone tables are loaded before m_Total is derived from them below.
            m_Starlist = XSingleton<XGlobalConfig>.singleton.GetSequence3List("TreasChest", false);
            m_TreasChestServer = XSingleton<XGlobalConfig>.singleton.GetSequence3List("TreasChestServer", false);
            
            m_StarStartX = (float)XSingleton<XGlobalConfig>.singleton.GetInt("TreasStarStartPostion");
            m_StarEndX = (float)XSingleton<XGlobalConfig>.singleton.GetInt("TreasStarEndPostion");

            m_VisibleFx = XSingleton<XGlobalConfig>.singleton.GetInt("TreasVisibleFx");

            // Multiplying by 1f makes the division floating-point, so 1500 becomes 1.5 and not 1.
            m_RightRefreshTimes = XSingleton<XGlobalConfig>.singleton.GetInt("TreasRightRefreshTime") * 1f / 1000;

            uiBehaviour.m_TimeTips.SetText(XStringDefineProxy.GetString("TreasureTimeTips"));

            // The last milestone threshold is the 100% point of the bar. With thresholds 500, 1000
            // and 2000, m_Total is 2000.
            m_Total = m_Starlist[m_Starlist.Count - 1, 0];

            DlgHandlerBase.EnsureCreate(ref m_rewardhandler, uiBehaviour.m_canvas, false, this);

            // Hands this view to the document, then clears the document's red-point flag and asks
            // the system manager to recompute it.
            doc.View = this;
            doc.RedPoint = false;
            XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_AnniversaryTreasures, true);
        }

        /// <summary>
        ///注册事件
        /// </summary>
        public override void RegisterEvent()
        {
            // Both open buttons share one handler, which tells them apart by the IDs set in Init.
            uiBehaviour.m_BtnOpenFive.RegisterClickEventHandler(OnOpenClick);
            uiBehaviour.m_BtnOpenOne.RegisterClickEventHandler(OnOpenClick);
            uiBehaviour.m_Close.RegisterSpriteClickEventHandler(OnCloseClick);

            uiBehaviour.m_Tab1.RegisterOnCheckEventHandler(OnTabCheckBoxClick);
            uiBehaviour.m_Tab2.RegisterOnCheckEventHandler(OnTabCheckBoxClick);
            uiBehaviour.m_Tab3.RegisterOnCheckEventHandler(OnTabCheckBoxClick);
            uiBehaviour.m_Tab4.RegisterOnCheckEventHandler(OnTabCheckBoxClick);
            
            // The wrap contents call these handlers with a row transform and a data index once
            // their content count is set in RefreshRankUI or RefreshRewardUI.
            uiBehaviour.m_RankWrapContent.RegisterItemUpdateEventHandler(RankWrapContentUpdate);
            uiBehaviour.m_RecordWrapContent.RegisterItemUpdateEventHandler(RecordWrapContentUpdate);

            uiBehaviour.m_Tips.RegisterSpriteClickEventHandler(OnHelpClicked);
        }
        
        protected override void OnShow()
        {
            base.OnShow();
            RefreshData();
        }

        /// <summary>
        /// Resets the dialog to tab 1, requests the event info from the server and stops the
        /// countdown until a QuickRefreshUI starts it again.
        /// </summary>
        public void RefreshData()
        {
            uiBehaviour.m_Tab1.ForceSetFlag(true);
            OpenTreasureswindow();
            doc.ShowRewardItem = false;

            m_AutoRefresh = false;
        }

        protected override void OnHide()
        {
            // Sends the close request so the server is told the window is no longer open.
            base.OnHide();

            //关闭窗口
            CloseTreasureswindow();

            m_LastCurrent = -1;

            doc.ShowRewardItem = false;

            // Clearing the labels makes QuickRefreshUI a no-op until InitItemsView rebuilds the
            // grid.
            m_labellist.Clear();
        }

        protected override void OnUnload()
        {
            base.OnUnload();

            DlgHandlerBase.EnsureUnload(ref m_rewardhandler);
            m_LastCurrent = -1;
            CloseTreasureswindow();
            m_labellist.Clear();
        }

        /// <summary>
        /// Polls the selected tab's data and ticks the reset countdown.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            // Compares the Seconds part of the elapsed time with the configured interval, which is
            // never less than 0.2.
            if ((DateTime.Now - _last_refresh_time).Seconds > Math.Max(0.2f, m_RightRefreshTimes))
            {
                if (selectindex == 1 || selectindex == 2)//左侧
                {
                    QueryReward(selectindex);
                }
                else if (selectindex == 3 || selectindex == 4)//右侧
                {
                    QueryRank(selectindex);
                }
                _last_refresh_time = DateTime.Now;
            }

            if (m_AutoRefresh)
            {
                UpdateLeftTime();
            }
        }
        
        private void OnHelpClicked(IXUISprite sp)
        {
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.XCommonHelpTipView, XMainClient.UI.XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_AnniversaryTreasures);
        }

        /// <summary>
        /// 标签栏点击
        /// </summary>
        /// <param name="ckb"></param>
        private bool OnTabCheckBoxClick(IXUICheckBox ckb)
        {
            if (ckb.bChecked == false)//取消操作自动返回
            {
                return false;
            }

            int tabid = (int)ckb.ID;
            selectindex = tabid;

            // Tabs 1 and 2 are record tabs and have no rank header or my-rank panel.
            if (tabid == 1 || tabid == 2)
            {
                uiBehaviour.m_RankWrapContent.SetContentCount(0, false);
                uiBehaviour.m_RecordWrapContent.SetContentCount(0, false);
                uiBehaviour.m_RankEmpty.SetActive(false);
                uiBehaviour.m_RankTitle.SetActive(false);
                uiBehaviour.m_MyRankPanel.gameObject.SetActive(false);

                //请求数据
                QueryReward(tabid);
            }
            else
            {
                uiBehaviour.m_RecordWrapContent.SetContentCount(0, false);
                uiBehaviour.m_RankWrapContent.SetContentCount(0, false);
                uiBehaviour.m_RankEmpty.SetActive(false);
                uiBehaviour.m_RankTitle.SetActive(true);
                uiBehaviour.m_MyRankPanel.gameObject.SetActive(true);

                //请求数据
                QueryRank(tabid);
            }

            _last_refresh_time = DateTime.Now;
            return true;
        }

        private void OnCloseClick(IXUISprite sp)
        {
            SetVisibleWithAnimation(false, null);
        }

        /// <summary>
        /// 用于刷新进度和物品进度条
        /// </summary>
        /// <param name="current"></param>
        /// <param name="resettime"></param>
        /// <param name="list"></param>
        public void QuickRefreshUI(int current, uint resettime, List<TreasureBasedata> list)
        {
            SetLeftTime();

            m_Current = current;

            //更新物品的文本
            for (int i = 0; i < m_labellist.Count; i++)
            {
                m_labellist[i].SetText(list[i].current + "/" + list[i].total);

                // An item with zero remaining gets a dark icon and frame, and its effect is turned
                // off if it falls within the first m_VisibleFx items.
                if (list[i].current == 0)
                {
                    var trans = m_labellist[i].gameObject.transform.parent;

                    //物品图标变暗
                    IXUISprite sprite = trans.Find("Icon/Icon").GetComponent("XUISprite") as IXUISprite;
                    sprite.SetColor(GreyColor);

                    //物品边框变暗
                    sprite = trans.Find("Quality").GetComponent("XUISprite") as IXUISprite;
                    sprite.SetColor(GreyColor);

                    //前几个物品的闪光特效
                    if (i < m_VisibleFx)
                    {
                        trans.Find("Fx").gameObject.SetActive(false);
                    }
                }
                else
                {
                    //简单重置所有数量大于0物品的颜色
                    var trans = m_labellist[i].gameObject.transform.parent;
                    IXUISprite sprite = trans.Find("Icon/Icon").GetComponent("XUISprite") as IXUISprite;
                    sprite.SetColor(WhiteColor);
                    sprite = trans.Find("Quality").GetComponent("XUISprite") as IXUISprite;
                    sprite.SetColor(WhiteColor);

                    if (i < m_VisibleFx)
                    {
                        trans.Find("Fx").gameObject.SetActive(true);
                    }
                }
            }

            //现有数量文本
            RefreshProgress(current);
        }

        /// <summary>
        /// 刷新进度和物品
        /// </summary>
        /// <param name="current"></param>
        /// <param name="list"></param>
        public void RefreshUI(int current, List<TreasureBasedata> list)
        {
            m_Current = current;

            //开启物品
            InitItemsView(list);

            //进度条
            RefreshProgress(current);
        }
        
        /// <summary>
        /// ID 0 (open once) sends operation 1. Any other ID sends operation 2.
        /// </summary>
        private bool OnOpenClick(IXUIButton sp)
        {
            int m_buttonid = (int)sp.ID;
            uint _op = 1;
            if (m_buttonid == (int)OpenEnum.OpenOne)
            {
                _op = 1;
            }
            else
            {
                _op = 2;
            }

            doc.TreasureHuntOper(_op);
            return true;
        }

        /// <summary>
        /// Returns every pooled item and empties both parallel lists before drawing, so repeat
        /// calls do not stack items. Items are placed into slots named "Item" plus line plus index
        /// within line.
        /// </summary>
        private void InitItemsView(List<TreasureBasedata> list)
        {
            uiBehaviour.m_ItemPool.ReturnAll(true);
            m_labellist.Clear();
            m_labelid.Clear();

            int _current_index = 0;
            int _current_line = 0;

            for (int i = 0; i < list.Count; i++)
            {
                TreasureBasedata _databean = list[i];

                if (_current_line < _databean.line)
                {
                    _current_index = 0;
                    _current_line++;
                }

                GameObject treasureItem = uiBehaviour.m_ItemPool.FetchGameObject(false);
                Transform _parent = uiBehaviour.m_ItemPanel.Find("Item" + _current_line + _current_index);
                treasureItem.transform.parent = _parent;
                treasureItem.transform.localScale = new Vector3(1f, 1f, 1f);
                treasureItem.transform.localPosition = new Vector3(0, 0, 0);

                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(treasureItem, _databean.itemid, _databean.itemcount, true);

                //图标的点击
                IXUISprite icon = treasureItem.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
                icon.ID = (ulong)_databean.itemid;
                icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);

                //设置文本
                IXUILabel label = treasureItem.transform.Find("Times").GetComponent("XUILabel") as IXUILabel;
                label.SetText(_databean.current + "/" + _databean.total);

                m_labellist.Add(label);
                m_labelid.Add(_databean.id);

                //物品闪烁
                GameObject m_flashfx = treasureItem.transform.Find("Fx").gameObject;
                // Only first-line items start with their flash effect on.
                if (_current_line == 0)
                {
                    m_flashfx.SetActive(true);
                }
                else
                {
                    m_flashfx.SetActive(false);
                }
                _current_index++;
            }
        }
        
        /// <summary>
        /// 开启进度条
        /// </summary>
        public void InitProgress()
        {
        }

        /// <summary>
        /// 刷新进度
        /// </summary>
        /// <param name="current"></param>
        public void RefreshProgress(int current)
        {
            if (m_LastCurrent == current)
            {
                return;
            }

            m_LastCurrent = current;

            if (current < 0)
            {
                current = 0;
            }

            if (current > m_Total)
            {
                current = m_Total;
            }

            m_Current = current;

            //现有数量文本
            uiBehaviour.m_NowNumLabel.SetText(current + "");

            //进度条
            uiBehaviour.m_NumProgress.value = (current * 1f) / m_Total;

            //先回收首个进度条 星星的回收一定要放在调节进度条之前
            uiBehaviour.m_StarPool.ReturnAll(false);

            int total = m_Starlist[m_Starlist.Count - 1, 0];
            for (int i = 0; i < m_Starlist.Count; i++)
            {
                GameObject star = uiBehaviour.m_StarPool.FetchGameObject(false);
                int reward_line_position = m_Starlist[i, 0];
                // The star's x is a linear blend of the start and end. With start -300, end 300,
                // threshold 1000 and total 2000, position is 0.5 and x = -300 + 0.5*600 = 0.
                float position = (reward_line_position * 1f) / total;

                star.transform.localPosition = new Vector3(m_StarStartX + position * (m_StarEndX - m_StarStartX), uiBehaviour.m_StarTpl.localPosition.y, uiBehaviour.m_StarTpl.localPosition.z);

                IXUISprite btn = star.transform.GetComponent("XUISprite") as IXUISprite;

                // 宝箱的开始数量-结束数量
                IXUILabel label = star.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
                label.SetText(m_TreasChestServer[i, 0] + "-" + m_TreasChestServer[i, 1]);

                // 宝箱
                IXUISprite box = star.transform.Find("Box").GetComponent("XUISprite") as IXUISprite;

                // 宝箱掉落动画
                Transform tran = star.transform.Find("Fx");
                var fx = tran.GetComponent("XUIPlayTween");

                //宝箱动画
                IXUITweenTool tween = star.transform.Find("Box").GetComponent("XUIPlayTween") as IXUITweenTool;

                //宝箱右上角数字
                IXUILabel num1 = star.transform.Find("Box/Num1").GetComponent("XUILabel") as IXUILabel;
                num1.SetText("x" + m_Starlist[i, 2]);

                if (current < m_Starlist[i, 0])
                {
                    // 尚不可领取
                    tween.ResetTween(true);
                }
                else if (current == m_Starlist[i, 0])
                {
                    //刚刚可以领取
                    tween.ResetTween(true);
                }
                else
                {
                    //已经可领取
                    tween.ResetTween(true);
                }

                // The row index is stored on the sprite, so OnBoxClick can read that row's chest
                // item and count.
                btn.ID = (ulong)i;
                btn.RegisterSpriteClickEventHandler(OnBoxClick);
            }
        }

        /// <summary>
        /// Shows the single chest reward of the clicked milestone, taking the id from column 1 and
        /// the count from column 2, placed at the clicked star.
        /// </summary>
        private void OnBoxClick(IXUISprite sp)
        {
            int num = (int)sp.ID;

            List<uint> _item1 = new List<uint>();
            List<uint> _item2 = new List<uint>();

            _item1.Add((uint)m_Starlist[num, 1]);
            _item2.Add((uint)m_Starlist[num, 2]);

            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.Show(_item1, _item2, false);
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.SetGlobalPosition(sp.gameObject.transform.position);
        }

        /// <summary>
        /// 关闭仙魔法宝界面
        /// </summary>
        public void CloseTreasureswindow()
        {
            RpcC2M_CloseTreasuresWindow _rpc = new RpcC2M_CloseTreasuresWindow();

            XSingleton<XClientNetwork>.singleton.Send(_rpc);
        }

        /// <summary>
        /// 打开仙魔法宝界面
        /// </summary>
        public void OpenTreasureswindow()
        {
            RpcC2M_GetTreasuresInfo _rpc = new RpcC2M_GetTreasuresInfo();

            XSingleton<XClientNetwork>.singleton.Send(_rpc);
        }

        /// <summary>
        /// 当前排行 1
        /// </summary>
        public void QueryRank(int op)
        {
            RpcC2M_ClientQueryRankListNtf rpc = new RpcC2M_ClientQueryRankListNtf();

            if (op == 3)
            {
                rpc.oArg.RankType = (uint)RankeType.TreasureTodayRank;
            }
            else
            {
                rpc.oArg.RankType = (uint)RankeType.TreasureTotalRank;
            }

            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        /// <summary>
        /// 寻宝记录 2
        /// </summary>
        public void QueryReward(int op)
        {
            RpcC2M_GetTreasuresRecord _rpc = new RpcC2M_GetTreasuresRecord();
            _rpc.oArg.op = (uint)op;
            XSingleton<XClientNetwork>.singleton.Send(_rpc);
        }

        /// <summary>
        /// A type other than the two treasure rankings leaves ranklist unchanged. Setting the count
        /// makes the wrap content call RankWrapContentUpdate for each row.
        /// </summary>
        public void RefreshRankUI(RankeType type)
        {
            if (type == RankeType.TreasureTodayRank)
            {
                ranklist = doc.TodayRanklist;
            }
            else if (type == RankeType.TreasureTotalRank)
            {
                ranklist = doc.TotalRanklist;
            }

            SetMyRankFrame(doc.MyRankInfo);

            uiBehaviour.m_RecordWrapContent.SetContentCount(0, false);
            uiBehaviour.m_RankWrapContent.SetContentCount(ranklist.Count, false);
        }

        /// <summary>
        /// Hides the my-rank panel and the rank list, then sizes the record list so
        /// RecordWrapContentUpdate fills its rows.
        /// </summary>
        public void RefreshRewardUI(uint op)
        {
            if (op == 1)
            {
                recordlist = doc.Recordlist;
            }
            else
            {
                recordlist = doc.BigRecordlist;
            }

            uiBehaviour.m_MyRankPanel.gameObject.SetActive(false);
            uiBehaviour.m_RankWrapContent.SetContentCount(0, false);
            uiBehaviour.m_RecordWrapContent.SetContentCount(recordlist.Count, false);
        }

        private void RankWrapContentUpdate(Transform t, int index)
        {
            // Skips indices outside the current rank list, including negative ones.
            if (doc == null || ranklist.Count <= index)
                return;

            if (index < 0)
                return;

            SetRankItem(t, ranklist[index]);
        }

        /// <summary>
        /// Fills the player's own rank bar. A null entry or rank 0 means not ranked: only the
        /// out-of-range marker shows. Ranks 1 to 3 use sprites "N1" to "N3", higher ranks show text
        /// such as "No.5", and only the first reward row is drawn.
        /// </summary>
        private void SetMyRankFrame(TreasureRankData data)
        {
            uiBehaviour.m_MyRankPanel.gameObject.SetActive(true);

            IXUILabel name = uiBehaviour.m_MyRankPanel.Find("Name").GetComponent("XUILabel") as IXUILabel;
            IXUILabel times = uiBehaviour.m_MyRankPanel.Find("Times").GetComponent("XUILabel") as IXUILabel;
            IXUILabel rankText = uiBehaviour.m_MyRankPanel.Find("Rank3").GetComponent("XUILabel") as IXUILabel;
            IXUISprite rankSprite = uiBehaviour.m_MyRankPanel.Find("Rank").GetComponent("XUISprite") as IXUISprite;
            GameObject outofRank = uiBehaviour.m_MyRankPanel.Find("OutOfRange").gameObject;
            Transform itemTpl = uiBehaviour.m_MyRankPanel.Find("Items/ItemTpl");

            if (data == null || data.rank == 0) // 表示未上榜
            {
                outofRank.SetActive(true);
                itemTpl.gameObject.SetActive(false);

                name.SetVisible(false);
                rankSprite.SetVisible(false);
                times.SetVisible(false);
                rankText.SetVisible(false);
                return;
            }

            outofRank.SetActive(false);

            name.SetVisible(true);
            rankSprite.SetVisible(true);
            times.SetVisible(true);
            rankText.SetVisible(true);

            // For a rank above 3 the text form replaces the medal sprite.
            if (data.rank > 3)
            {
                rankText.SetText(string.Format("No.{0}", data.rank));
                rankSprite.SetVisible(false);
            }
            else
            {
                rankText.SetText("");
                rankSprite.SetSprite(string.Format("N{0}", data.rank));
            }
            name.SetText(data.name);
            times.SetText(data.count + "");

            int id = 1;
            if (selectindex == 3)
            {
                id = 1;
            }
            else
            {
                id = 2;
            }
            // A missing reward entry hides the item slot and ends the method, so the icon handler
            // below is never set up.
            var rankRewardItem = doc.GetTreasueRankReward(id, data.rank);
            if (rankRewardItem == null)
            {
                itemTpl.gameObject.SetActive(false);
                return;
            }
            itemTpl.gameObject.SetActive(true);
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemTpl.gameObject, (int)rankRewardItem.reward[0, 0], (int)rankRewardItem.reward[0, 1], true);
                
            //图标的点击
            IXUISprite icon = itemTpl.gameObject.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            icon.ID = (ulong)rankRewardItem.reward[0, 0];
            icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
        }

        /// <summary>
        /// Fills one ranking row the same way as SetMyRankFrame. The medal sprite is shown again
        /// for the top three, since a row drawn for a rank above 3 hides it.
        /// </summary>
        private void SetRankItem(Transform t, TreasureRankData data)
        {
            IXUILabel name = t.Find("Name").GetComponent("XUILabel") as IXUILabel;
            IXUILabel times = t.Find("Times").GetComponent("XUILabel") as IXUILabel;
            IXUILabel rankText = t.Find("Rank3").GetComponent("XUILabel") as IXUILabel;
            IXUISprite rankSprite = t.Find("Rank").GetComponent("XUISprite") as IXUISprite;

            if (data.rank > 3)
            {
                rankText.SetText(string.Format("No.{0}", data.rank));
                rankSprite.SetVisible(false);
            }
            else
            {
                rankText.SetText("");
                rankSprite.SetVisible(true);
                rankSprite.SetSprite(string.Format("N{0}", data.rank));
            }
            name.SetText(data.name);
            times.SetText(data.count + "");

            int id = 1;
            if (selectindex == 3)
            {
                id = 1;
            }
            else
            {
                id = 2;
            }
            var rankRewardItem = doc.GetTreasueRankReward(id, data.rank);
            Transform itemTpl = t.Find("Items/ItemTpl");
            if (rankRewardItem == null)
            {
                itemTpl.gameObject.SetActive(false);
                return;
            }
            itemTpl.gameObject.SetActive(true);
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemTpl.gameObject, (int)rankRewardItem.reward[0, 0], (int)rankRewardItem.reward[0, 1], true);
            
            //图标的点击
            IXUISprite icon = itemTpl.gameObject.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            icon.ID = (ulong)rankRewardItem.reward[0, 0];
            icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
        }

        /// <summary>
        /// Lists every reward row of the ranking entry whose index is stored on the sprite, using
        /// today's table on tab 3 and the total table otherwise.
        /// </summary>
        private void OnItemRewardClick(IXUISprite sp)
        {
            int index = (int)sp.ID;
            int id = 1;
            if (selectindex == 3)
            {
                id = 1;
            }
            else
            {
                id = 2;
            }
            var rankRewardItem = doc.GetTreasueRankReward(id, ranklist[index].rank);
            if (rankRewardItem == null)
            {
                return;
            }
            List<uint> items = new List<uint>();
            List<uint> nums = new List<uint>();
            for (int i = 0; i < rankRewardItem.reward.Count; i++)
            {
                items.Add(rankRewardItem.reward[i, 0]);
                nums.Add(rankRewardItem.reward[i, 1]);
            }
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.Show(items, nums, false);
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.SetGlobalPosition(sp.gameObject.transform.position);
        }

        /// <summary>
        /// Same as OnItemRewardClick but for the player's own rank taken from the document.
        /// </summary>
        private void OnMyItemClick(IXUISprite sp)
        {
            int id = 1;
            if (selectindex == 3)
            {
                id = 1;
            }
            else
            {
                id = 2;
            }
            var rankRewardItem = doc.GetTreasueRankReward(id, doc.MyRankInfo.rank);
            if (rankRewardItem == null)
            {
                return;
            }
            List<uint> items = new List<uint>();
            List<uint> nums = new List<uint>();
            for (int i = 0; i < rankRewardItem.reward.Count; i++)
            {
                items.Add(rankRewardItem.reward[i, 0]);
                nums.Add(rankRewardItem.reward[i, 1]);
            }
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.Show(items, nums, false);
            XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ItemIconListDlg, XMainClient.UI.ItemIconListDlgBehaviour>.singleton.SetGlobalPosition(sp.gameObject.transform.position);
        }

        /// <summary>
        /// Skips indices outside the current record list, including negative ones.
        /// </summary>
        private void RecordWrapContentUpdate(Transform t, int index)
        {
            if (doc == null || recordlist.Count <= index)
                return;

            if (index < 0)
                return;

            SetRecordItem(t, recordlist[index]);
        }
        
        /// <summary>
        /// Shows the finder's name in one of two format strings, chosen by whether the record is a
        /// big one, and draws the found item.
        /// </summary>
        private void SetRecordItem(Transform t, TreasureRecordData data)
        {
            IXUILabel name = t.Find("Name").GetComponent("XUILabel") as IXUILabel;
            if (data.isbig == true)
            {
                name.SetText(string.Format(XStringDefineProxy.GetString("TreasureRecordTips2"), data.name));
            }
            else
            {
                name.SetText(string.Format(XStringDefineProxy.GetString("TreasureRecordTips1"), data.name));
            }

            Transform itemTpl = t.Find("Items/ItemTpl");
            XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemTpl.gameObject, (int)data.itemid, (int)data.itemcount, true);

            //图标的点击
            IXUISprite icon = itemTpl.gameObject.transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
            icon.ID = (ulong)data.itemid;
            icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
        }

        /// <summary>
        /// 开启5次界面
        /// </summary>
        /// <param name="item"></param>
        public void ShowResultUI(List<TreasureRewardData> item)
        {
            m_rewardhandler.ShowResultFrame(item);
        }

        /// <summary>
        /// 提示哪一件物品发光
        /// </summary>
        /// <param name="id"></param>
        public void ReMindOneLight(int id)
        {
            for(int i = 0; i < m_labelid.Count; i++)
            {
                if (m_labelid[i] == id)
                {
                    GameObject m_flashfx = m_labellist[i].gameObject.transform.parent.gameObject.transform.Find("Fx1").gameObject;
                    m_flashfx.SetActive(true);
                    m_selectfx = m_flashfx;
                    XSingleton<XTimerMgr>.singleton.SetTimer(5, HideItemFx, m_selectfx);
                }
            }
        }

        /// <summary>
        /// The timer passes the effect object back as an object, so it is cast back to GameObject
        /// here.
        /// </summary>
        void HideItemFx(object o)
        {
            (o as GameObject).SetActive(false);
        }

        public void OnHideFiveView()
        {
            if (m_rewardhandler.IsVisible())
            {
                m_rewardhandler.SetVisible(false);
            }
        }

        /// <summary>
        /// Resets the local countdown from the document only if they differ by more than 3. For
        /// example, a local 100 against a document 102 is kept, but against 105 it becomes 105. It
        /// then refreshes the label.
        /// </summary>
        private void SetLeftTime()
        {
            if (Math.Abs(m_AutoRefreshTimeET.LeftTime - doc.LeftTime) > 3)
            {
                m_AutoRefreshTimeET.LeftTime = doc.LeftTime;
            }
            UpdateLeftTime();
        }
        
        // 显示逻辑
        private void UpdateLeftTime()
        {
            m_AutoRefreshTimeET.Update();

            if (m_AutoRefreshTimeET.LeftTime > 0)
            {
                m_AutoRefresh = true;
                uiBehaviour.m_ResetTimeLabel.SetText(XSingleton<UiUtility>.singleton.TimeFormatString((int)m_AutoRefreshTimeET.LeftTime, 2, 3, 4, false, true));
            }
            else
            {
                m_AutoRefresh = false;
                uiBehaviour.m_ResetTimeLabel.SetText(string.Empty);
            }

        }
        

    }
}
