/*
 * Keeps the current character's battle pass state on the client and turns server replies into
 * reward-track, task and red-point data for the battle pass UI. FetchBookInfo stores three flags
 * that OnGetBookInfo reads later. When the season changes, OnGetBookInfo rebuilds the reward track
 * from the reward table, then sets type and level (which recomputes lock states), then marks
 * rewards already taken. Task replies overwrite one shared TargetTaskList, whatever the type
 * requested. Both reply paths end by recomputing red points and refreshing any visible handler.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    /// <summary>
    /// 通行证系统也是存档和角色相关，显然一份数据内存生命周期只在当前登录的角色,所以这些成员变量将来也会在离开场景会被释放
    /// </summary>
    internal class XBattlePassDocument : XDocComponent
    {

        public override uint ID
        {
            get
            {
                return uuID;
            }
        }
        /// <summary>
        /// Hash of a fixed string; ID returns it and Doc uses it to look this component up on the
        /// game's document container.
        /// </summary>
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBattlePassDocument");
        #region singleton doc
        public static XBattlePassDocument Doc
        {
            get
            {
                // Yields null if no component with this ID is registered or it is not this type.
                return XSingleton<XGame>.singleton.Doc.GetXComponent(uuID) as XBattlePassDocument;
            }
        }
        #endregion
        #region 成员变量
        public XMainClient.UI.BattlePassBookHandler BookHandler;
        public XMainClient.UI.BattlePassTaskHandler TaskHandler;
        public XMainClient.UI.BattlePassCompetitionHandler CompetitionHandler;
        uint _level = 0;
        /// <summary>
        /// Every assignment, even of an unchanged value, reruns OnBookLevelChange over the whole
        /// reward track.
        /// </summary>
        public uint Level
        {
            get { return _level; }
            set
            {
                _level = value;
                OnBookLevelChange();
            }
        }
        public bool fromDailyTaskFollow = false;
        /// <summary>
        /// Rewritten only by daily-task replies, either as "(done/total)" or as the localized
        /// completed text.
        /// </summary>
        public string currDailyProgress = "0/0";
        /// <summary>
        /// Highest reward level found for the current season, set during the reward-track rebuild.
        /// </summary>
        public uint MaxLevel = 0;
        public uint OpenWeek = 0;
        public uint MaxWeek = 0;
        /// <summary>
        /// After a rebuild it holds two entries per level from 1 to MaxLevel, one free and one
        /// gold; missing ones are empty placeholders with Id 0.
        /// </summary>
        public List<BattlePassBookData> TargetBookList = new List<BattlePassBookData>();
        /// <summary>
        /// One slot per level pair of TargetBookList; each holds the index of the nearest later
        /// pair marked SpecialReward 1, or the last pair if none follows.
        /// </summary>
        public List<int> BigRewardIndexList = new List<int>();
        public List<uint> RewardList = new List<uint>();
        /// <summary>
        /// Set of reward ids already taken; it grows with each reply and is cleared only when the
        /// season changes.
        /// </summary>
        Dictionary<uint, bool> temprewarddic = new Dictionary<uint, bool>();
        /// <summary>
        /// Per-level tally used while rebuilding: +1 for a free reward, +2 for a gold one, so 3
        /// means both exist. Level values index it directly.
        /// </summary>
        public int[] mask = new int[2000];
        public uint Exp = 0;
        public uint StartTime = 0;
        public uint EndTime = 0;
        public uint Season = 0;
        public BattlePassType Type = BattlePassType.kBattlePass_Free;
        public List<BattlePassTaskData> TargetTaskList = new List<BattlePassTaskData>();
        public List<BattlePassDisplay.RowData> BattlePassDisplayList = new List<BattlePassDisplay.RowData>();
        /// <summary>
        /// Set by FetchBookInfo and read when the book reply arrives; a later fetch overwrites them
        /// before an earlier reply is handled.
        /// </summary>
        private bool isresetbook = false;
        private bool isonlyask = false;
        public int BattlePassExpPerLevel = 0;
        public int BattlePassBuyExpItem = 0;
        public int BattlePassBuyExpRate = 0;
        public int BattlePassLevelItem = 0;
        public bool BookRedPoint = false;
        public bool WeekTaskRedPoint = false;
        public bool DailyTaskRedPoint = false;
        public bool SeasonTaskRedPoint = false;
        /// <summary>
        /// When true, failed replies show no tip. This is used for background red-point refreshes.
        /// </summary>
        public bool IsBookRedPointAsk = false;
        public bool IsTaskRedPointAsk = false;
        #endregion
        #region 配置表
        /// <summary>
        /// Shared by all instances; Execute must finish loading before the table properties return
        /// filled data.
        /// </summary>
        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
        private static BattlePassReward _battlePassreward = new BattlePassReward();
        public BattlePassReward BattlePassRewardTable
        {
            get { return _battlePassreward; }
        }
        private static BattlePassTaskTable _battlepasstask = new BattlePassTaskTable();
        public BattlePassTaskTable BattlePassTaskTable
        {
            get { return _battlepasstask; }
        }
        private static BattlePassDisplay _battlepassdisplay = new BattlePassDisplay();
        private static BattlePassBuy _battlepassbuy = new BattlePassBuy();
        public BattlePassBuy BattlePassBuyTable
        {
            get { return _battlepassbuy; }
        }
        /// <summary>
        /// Queues all four battle pass tables on the shared loader and starts it; callback is
        /// passed straight to the loader's Execute.
        /// </summary>
        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/BattlePassReward", _battlePassreward, false);
            AsyncLoader.AddTask("Table/BattlePassTask", _battlepasstask, false);
            AsyncLoader.AddTask("Table/BattlePassDisplay", _battlepassdisplay, false);
            AsyncLoader.AddTask("Table/BattlePassBuy", _battlepassbuy, false);
            AsyncLoader.Execute(callback);
        }
        #endregion
        #region 生命周期
        /// <summary>
        /// Caches four global config integers once, when the component attaches.
        /// </summary>
        public override void OnAttachToHost(XObject host)
        {
            base.OnAttachToHost(host);
            BattlePassExpPerLevel = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassExpPerLevel");
            BattlePassBuyExpItem = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassBuyExpItem");
            BattlePassBuyExpRate = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassBuyExpRate");
            BattlePassLevelItem = XSingleton<XGlobalConfig>.singleton.GetInt("BattlePassLevelItem");
        }

        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
        }
        #endregion
        #region 进入场景
        /// <summary>
        /// Only the hall scene triggers a full background refresh.
        /// </summary>
        public override void OnEnterSceneFinally()
        {
            if (XSingleton<XScene>.singleton.SceneType == TALNEVEX.SceneType.SCENE_HALL)
            {
                ReqAllInfo();
            }
        }
        /// <summary>
        /// Skipped while the battle pass dialog is open. Otherwise it sends one book request and
        /// three task requests, all flagged as red-point queries so failures stay silent.
        /// </summary>
        public void ReqAllInfo()
        {
            if (DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.IsVisible())
            {
                return;
            }
            FetchBookInfo(false, false, true);
            ReqTaskInfo(BattlePassTaskEnum.Daily,true);
            ReqTaskInfo(BattlePassTaskEnum.Week, true);
            ReqTaskInfo(BattlePassTaskEnum.Season, true);
        }
        #endregion
        #region 发送
        /// <summary>
        /// 获取通行证信息仅仅在登录场景获取一 次,过两天重新获取以重定位周任务周数（战令结束后）
        /// </summary>
        public void FetchBookInfo(bool reset=false,bool onlyask=false,bool isbookredpointask=false)
        {
            isresetbook = reset;
            isonlyask = onlyask;
            IsBookRedPointAsk = isbookredpointask;
            RpcC2G_BattlePassInfo req = new RpcC2G_BattlePassInfo();
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        public void FetchBookReward(uint rewardid)
        {
            RpcC2G_BattlePassTakeReward req = new RpcC2G_BattlePassTakeReward();
            req.oArg.reward_id = rewardid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        /// <summary>
        /// Sends the target level rather than a delta: Level 5 with addlevel 3 requests level 8.
        /// </summary>
        public void BuyLevel(uint addlevel)
        {
            RpcC2G_BattlePassBuyLevel req = new RpcC2G_BattlePassBuyLevel();
            req.oArg.level = this.Level + addlevel;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        public void BuyPass(uint id)
        {
            RpcC2G_BattlePassBuyPass req = new RpcC2G_BattlePassBuyPass();
            req.oArg.pass_cfg_id = id;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        /// <summary>
        /// The flag is one shared field, so the value from the most recent request decides how
        /// every later failed task reply is shown.
        /// </summary>
        public void ReqTaskInfo(BattlePassTaskEnum type,bool istaskredpointask=false)
        {
            IsTaskRedPointAsk = istaskredpointask;
            var req = new RpcC2G_BattlePassTask();
            req.oArg.type = (uint)type;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        public void ReqTaskReward(uint taskid)
        {
            var req = new RpcC2G_BattlePassTakeTaskReward();
            req.oArg.task_id = taskid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }
        #endregion
        #region 接收
        /// <summary>
        /// The three flags from the last FetchBookInfo call decide which of the branches below run.
        /// </summary>
        public void OnGetBookInfo(BattlePassInfoRes oRes)
        {
            if (oRes.error_code != ErrorCode.ERR_SUCCESS)
            {
                // Background red-point queries fail silently.
                if (IsBookRedPointAsk) { return; }
                if (oRes.error_code == ErrorCode.ERR_SYS_NOTOPEN)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("BattlePassNotOpen"),"fece00");
                    return;
                }
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
                return;
            }
            this.Exp = oRes.exp;
            this.StartTime = oRes.start_time;
            this.EndTime = oRes.end_time;
            this.OpenWeek = oRes.week;

            // Ask-only mode stops after storing exp, times and week. A nonzero week opens the
            // dialog; zero shows the not-open tip. Season, level and rewards are left untouched.
            if (isonlyask)
            {
                if(OpenWeek!=0)
                {
                    if (!DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.IsVisible())
                    {
                        DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.SetVisible(true, true);
                    }
                }
                else
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("BattlePassNotOpen"), "fece00");
                }
                return;
            }

            // A new season id rebuilds the track and display list. Lock states are then recomputed
            // because the rebuilt entries all start locked.
            if (Season != oRes.season_id)
            {
                Season = oRes.season_id;
                InitBookData();
                BookDisplayList();
                OnBookLevelChange();
            }
            if (Level != oRes.level || Type != oRes.battle_pass_type)
            {
                // Type is assigned before Level because the Level setter's OnBookLevelChange reads
                // Type to lock gold rows for free-pass holders.
                Type = oRes.battle_pass_type;
                this.Level = oRes.level;//先这样，应该是由level值来触发下面的的函数
            }
            this.RewardList = oRes.reward_list;
            // This must follow the level update, because OnBookLevelChange resets canget from lock
            // state alone and would undo the taken-reward marks.
            SolveBookRewardData();

            AllRefreshRedPoint();

            if (this.BookHandler != null && this.BookHandler.IsVisible())
            {
                this.BookHandler.RefreshInfo(isresetbook);
            }
        }
        /// <summary>
        /// Refetches the whole book after a reward is taken; failures show a tip since this is not
        /// a red-point query.
        /// </summary>
        public void OnGetBookReward()
        {
            FetchBookInfo(false, false, false);
        }
        /// <summary>
        /// Closes the level-up dialog if open, then refetches so Level and lock states come from
        /// the server.
        /// </summary>
        public void OnGetBuyLevel(BattlePassBuyLevelRes oRes)
        {
            if (DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour>.singleton.IsVisible())
            { DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour>.singleton.SetVisible(false, true); }
            FetchBookInfo(false,false, false);
        }
        public void OnGetBuyPass()
        {
            if (DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>.singleton.IsVisible())
            { DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>.singleton.SetVisible(false, true); }
            FetchBookInfo(false, false, false);
        }

        /// <summary>
        /// oArg.type tells which task list this reply fills: 1 daily, 2 weekly, 3 season, matching
        /// the red-point fields set in CalculateTaskRedPoint.
        /// </summary>
        public void OnGetTaskInfo(BattlePassTaskArg oArg,BattlePassTaskRes oRes)
        {
            if (oRes.error_code != ErrorCode.ERR_SUCCESS)
            {
                if (IsTaskRedPointAsk) { return; }
                if (oRes.error_code == ErrorCode.ERR_SYS_NOTOPEN)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("BattlePassNotOpen"), "fece00");
                    return;
                }
                // Invalid-request errors are dropped without a tip; other errors show their code.
                if (!(oRes.error_code == ErrorCode.ERR_INVALID_REQUEST))
                { 
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error_code, "fece00");
                }
                return;
            }
            this.Exp = oRes.exp;

            // The list is replaced, so it holds only the type from the latest reply.
            TargetTaskList.Clear();
            for (int i = 0; i < oRes.task_info.Count; i++)
            {
                TALNEVEX.BattlePassTaskData data = oRes.task_info[i];
                BattlePassTaskData oData = new BattlePassTaskData();
                oData.Id = data.task_id;
                oData.status = data.status;
                oData.progress = data.progress;
                oData.row = _battlepasstask.GetByTaskID(data.task_id);
                // Tasks missing from the local task table are dropped, so the list can be shorter
                // than task_info.
                if (oData.row != null)
                {
                    TargetTaskList.Add(oData);
                }
            }
            TargetTaskList.Sort();

            AllRefreshRedPoint(oArg.type);

            if (oArg.type == 1 || oArg.type == 2)
            {
                if (TaskHandler != null && TaskHandler.IsVisible())
                {
                    TaskHandler.Refresh();
                }
            }
            if (oArg.type == 3 && CompetitionHandler != null && CompetitionHandler.IsVisible())
            {
                CompetitionHandler.Refresh();
            }
            // Counts tasks with nonzero status against Count-1. Example: 5 tasks, 3 nonzero gives
            // "(3/4)", and 4 or more gives the completed text.
            if(oArg.type==1)
            {
                int a = 0;
                foreach(var ss in TargetTaskList)
                {
                    if(ss.status!=0)
                    {
                        a++;
                    }
                }
                if(a>=TargetTaskList.Count-1)
                {
                    currDailyProgress = "(" + XStringDefineProxy.GetString("Completed") + ")";
                }
                else
                {
                    currDailyProgress = "(" + a + "/" + (TargetTaskList.Count - 1) + ")";
                }
                // The navigation task list is refreshed only when both handler levels exist.
                if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._TaskNaviHandler != null&&
                    DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._TaskNaviHandler.TaskHandler != null)
                {
                    DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._TaskNaviHandler.TaskHandler.RefreshData();
                }
            }
        }
        /// <summary>
        /// Finds the task's type by a linear scan of the task table and re-requests only that type.
        /// An id not in the table does nothing.
        /// </summary>
        public void OnGetTaskReward(uint taskid)
        {
            for (int i = 0; i < _battlepasstask.Table.Length; i++)
            {
                if (_battlepasstask.Table[i].TaskID == taskid)
                {
                    //只刷新自身
                    ReqTaskInfo((BattlePassTaskEnum)_battlepasstask.Table[i].TaskType,false);
                    return;
                }
            }
        }
        #endregion
        #region 计算
        /// <summary>
        /// 服务器发的数据是乱序的，需要遍历寻找去填充数据表，打上等级标记
        /// 不涉及读取玩家信息的，相近的数据如果一起排序会省很多跑表的时间
        /// </summary>
        void InitBookData()
        {
            temprewarddic.Clear();
            Array.Clear(this.mask, 0, this.mask.Length);
            TargetBookList.Clear();
            uint maxlevel = 0;
            for (int i = 0; i < _battlePassreward.Table.Length; i++)
            {
                BattlePassReward.RowData data = _battlePassreward.Table[i];
                if (data.Season == this.Season)
                {
                    if (data.Reward.Count == 0) continue;
                    BattlePassBookData oBook = new BattlePassBookData();
                    oBook.Id = data.ID;
                    oBook.level = data.Level;
                    oBook.isempty = false;
                    oBook.row = data;
                    oBook.type = (BattlePassType)data.Type;
                    oBook.islock = true;
                    oBook.canget = false;

                    TargetBookList.Add(oBook);

                    if (oBook.type == BattlePassType.kBattlePass_Free)
                    {
                        mask[(int)oBook.level] += 1;
                    }
                    else if (oBook.type == BattlePassType.kBattlePass_Gold)
                    {
                        mask[(int)oBook.level] += 2;
                    }
                    maxlevel = Math.Max(maxlevel, oBook.level);
                }
            }
            TargetBookList.Sort();
            //填充没有的数据
            this.MaxLevel = maxlevel;
            // Example with MaxLevel 3: level 1 mask 3 adds nothing, level 2 mask 1 adds a gold
            // placeholder, and level 3 mask 0 adds both free and gold placeholders.
            for (int i = 1; i <= maxlevel; i++)
            {
                if (mask[i] == 3) continue;
                if (mask[i] != 1)
                {
                    BattlePassBookData oBook = new BattlePassBookData();
                    oBook.Id = 0;
                    oBook.isempty = true;
                    oBook.type = BattlePassType.kBattlePass_Free;
                    oBook.level = (uint)i;
                    TargetBookList.Add(oBook);
                }
                if (mask[i] != 2)
                {
                    BattlePassBookData oBook = new BattlePassBookData();
                    oBook.Id = 0;
                    oBook.isempty = true;
                    oBook.type = BattlePassType.kBattlePass_Gold;
                    oBook.level = (uint)i;
                    TargetBookList.Add(oBook);
                }
            }
            TargetBookList.Sort();

            BigRewardIndexList.Clear();
            // The pairing logic reads entries 2*i and 2*i+1 as one level's pair, which relies on
            // the list's sort order.
            for(int i = 0; i < TargetBookList.Count / 2; i++)
            {
                BigRewardIndexList.Add(0);
            }
            int index = -1;
            // Walks pairs from the last to the first. A pair counts as special if either row has
            // SpecialReward 1. Example: 5 pairs with pair 2 special gives [2,2,4,4,4].
            for (int i = TargetBookList.Count / 2 - 1; i >= 0; i--)
            {
                uint a = 0;
                if(TargetBookList[2 * i].row != null)
                {
                    a = TargetBookList[2*i].row.SpecialReward;
                }
                if(a != 1)
                {
                    if(TargetBookList[2*i + 1].row != null)
                    {
                        a = TargetBookList[2 * i + 1].row.SpecialReward;
                    }
                }

                if(index == -1)
                {
                    index = i;
                }
                // A pair's slot is written before index moves to it, so a special pair points to
                // the next special one after it.
                BigRewardIndexList[i] = index;
                if(a == 1)
                {
                    index = i;
                }
            }

            MaxWeek = 0;
            // Takes the maximum week across the whole task table, not only the current season's
            // rows.
            for (int i = 0; i < _battlepasstask.Table.Length; i++)
            {
                MaxWeek = Math.Max(_battlepasstask.Table[i].Week, MaxWeek);
            }
        }
        /// <summary>
        /// Adds new reply ids to the taken set, with duplicates ignored. It then clears canget on
        /// matching entries, which can only turn rewards off.
        /// </summary>
        void SolveBookRewardData()
        {
            for (int j = 0; j < this.RewardList.Count; j++)
            {
                if (!temprewarddic.ContainsKey(RewardList[j]))
                {
                    temprewarddic.Add(RewardList[j], true);
                }
            }
            for (int j = 0; j < TargetBookList.Count; j++)
            {
                if (temprewarddic.ContainsKey(TargetBookList[j].Id))
                {
                    TargetBookList[j].canget = false;
                }
            }
        }
        /// <summary>
        /// Empty or rowless entries stay locked. Rows with Type 2 stay locked on a free pass. Other
        /// rows unlock when their level is at most Level, e.g. Level 10 unlocks level 10 and keeps
        /// level 11 locked.
        /// </summary>
        void OnBookLevelChange()
        {
            for (int i = 0; i < TargetBookList.Count; i++)
            {
                BattlePassBookData data = TargetBookList[i];
                if (data.isempty || data.row == null)
                {
                    TargetBookList[i].islock = true;
                }
                else
                {
                    if (Type == BattlePassType.kBattlePass_Free && data.row.Type == 2)
                    {
                        TargetBookList[i].islock = true;
                    }
                    else
                    {
                        TargetBookList[i].islock = data.level > Level;//可能会需要其他的判定条件
                    }
                    // canget mirrors the unlock result only for real entries; taken rewards are
                    // cleared afterwards by SolveBookRewardData.
                    TargetBookList[i].canget = !TargetBookList[i].islock;//可以有其他条件，等级判定相同，能领就是能领，充值可以领就是可以领
                }
            }
        }
        /// <summary>
        /// Keeps only display rows whose season matches the current Season.
        /// </summary>
        public void BookDisplayList()
        {
            BattlePassDisplayList.Clear();
            for (int i = 0; i < _battlepassdisplay.Table.Length; i++)
            {
                var tempdata = _battlepassdisplay.Table[i];
                if (tempdata.Season == this.Season)
                {
                    BattlePassDisplayList.Add(tempdata);
                }
            }
        }
        /// <summary>
        /// With type 0, the default, only the book red point is recomputed. A task type also
        /// recomputes that task red point from the current TargetTaskList.
        /// </summary>
        public void AllRefreshRedPoint(uint type=0)
        {
            CalculateBookRedPoint();
            if (type != 0)
            {
                CalculateTaskRedPoint(type);
            }
            if (DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.IsVisible())
            {
                DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.RefreshRedPoint();
            }
            
            // Asks the system manager to recompute the battle pass entry's red-point state after
            // the flags change.
            XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_BattlePass, true);
        }
        /// <summary>
        /// True as soon as any track entry can be claimed.
        /// </summary>
        public void CalculateBookRedPoint()
        {
            BookRedPoint = false;
            for (int j = 0; j < TargetBookList.Count; j++)
            {
                if (TargetBookList[j].canget == true)
                {
                    BookRedPoint = true;
                    break;
                }
            }
        }
        public void CalculateTaskRedPoint(uint type)
        {
            //TargetTaskList 里面就是传入type请求的数据
            bool taskredpoint = false;
            for (int j = 0; j < this.TargetTaskList.Count; j++)
            {
                if (TargetTaskList[j].status==1)
                {
                    // Status 1 marks a pending task. Season tasks count only once their week is
                    // open: OpenWeek 3 ignores week-4 tasks.
                    if (type == 1 || type == 2 || (type == 3 && OpenWeek >= TargetTaskList[j].row.Week))
                    {
                        taskredpoint = true;
                        break;
                    }
                }
            }
            // Only the flag for the given type is written; the other two keep their earlier
            // values.
            if (type == 1)
            {
                DailyTaskRedPoint = taskredpoint;
            }
            else if (type == 2)
            {
                WeekTaskRedPoint = taskredpoint;
            }
            else if (type == 3)
            {
                SeasonTaskRedPoint = taskredpoint;
            }
        }

        /// <summary>
        /// Sends an ask-only request, so the reply opens the dialog or shows the not-open tip
        /// without touching book data.
        /// </summary>
        public void AgainReqInfo(object o=null)
        {
            FetchBookInfo(false, true,false);
        }
        #endregion
    }
}
