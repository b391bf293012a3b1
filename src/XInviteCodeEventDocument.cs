/*
 * Runs the client side of the recruit event. It covers the limits read from global config, per-day
 * task tables, and the server's record of the player's own code, claimed chests and recruited
 * friends. LoadConfig reads the limits, then LoadTask sorts the streamer activity's tasks into
 * three per-day lists by task type. Each Req/Send method sends one RecruitRequest RPC with a
 * different request kind. GetRespone handles the reply by that same kind, stores the returned
 * fields, and redraws view or FirendView only while that dialog is visible. Nothing in this class
 * sets view or FirendView, so while they are null a reply only updates the stored state.
 */
using XUpdater;
using System.Collections.Generic;
using System.Text;
using XUtliPoolLib;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XInviteCodeEventDocument : XDocComponent
    {
        /// <summary>
        /// Hashed once when the type loads from a fixed string, so every instance reports the same
        /// ID.
        /// </summary>
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XInviteCodeEventDocument");
        public override uint ID
        {
            get
            {
                return uuID;
            }
        }
        public int LMax;
        /// <summary>
        /// openLevel, NeedMaxNum, TaskDayMax and ShopID keep these defaults only until LoadConfig
        /// overwrites them from global config.
        /// </summary>
        public int openLevel = 60;
        public int NeedMaxNum=10;


        public int tabState=1;
        public AssemblyDlg view;
        public AssemblyFriendsDlg FirendView;
        public int TaskDayMax = 7;
        /// <summary>
        /// Indexed by day, taken from task.belong. After LoadTask each of these lists holds
        /// TaskDayMax + 1 inner lists, so with TaskDayMax 7 the valid indices are 0 through 7.
        /// </summary>
        public List<List<SuperNewActivityTask.RowData>> taskGetter = new List<List<SuperNewActivityTask.RowData>>();
        public List<List<SuperNewActivityTask.RowData>> taskNewbee = new List<List<SuperNewActivityTask.RowData>>();
        public List<List<SuperNewActivityTask.RowData>> taskSender = new List<List<SuperNewActivityTask.RowData>>();
        public SeqList<int> rewardList;
        public List<int> rewardPreviewList;


        /// <summary>
        /// Claimed chest ids. Every GETINFO or REWARD reply replaces the whole list with the
        /// reply's chest list.
        /// </summary>
        public List<uint> GetedReward = new List<uint>();
        public uint MyType=1;

        public string recruitCode;
        public uint recruitNum;

        public List<RecruitDataOne> friendList;


        public int RMax = 500;
        public int ShopID = 500;

        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();


        public XInviteCodeEventDocument()
        {
        }

        public static void Execute(OnLoadedCallback callback = null)
        {
        }
        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
        }

        public void CopyText()
        {
            // Hands the code to the platform's copy command and then shows the tip. recruitCode is
            // only set by a GETINFO reply, so before that reply it still holds its default.
            XSingleton<XUpdater.XUpdater>.singleton.XPlatform.SendGameExData("set_string_copy", recruitCode);
            XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("OPTION_COPY_SUCCESS"), "fece00");
        }

        public void OpenShop()
        {
            // The configured integer is cast straight to XSysDefine, so Recruit_ShopID has to hold
            // a valid system id for the shop page to open.
            DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShowShopSystem((XSysDefine)ShopID, 0ul);
        }

        public void ShowOpenTips()
        {
             DlgBase<AssemblyLetterlDlg, AssemblyLetterlBehaviour>.singleton.SetVisibleWithAnimation(true, null);
        }
        public void LoadConfig()
        {
            // LoadTask must run after this block because its loop bound is the TaskDayMax read
            // just above.
            rewardList = XSingleton<XGlobalConfig>.singleton.GetSequenceList("Recruit_BoxReward", false);
            rewardPreviewList = XSingleton<XGlobalConfig>.singleton.GetIntList("Recruited_BoxPreview");
            NeedMaxNum = XSingleton<XGlobalConfig>.singleton.GetInt("Recruit_levelMax");
            TaskDayMax = XSingleton<XGlobalConfig>.singleton.GetInt("Recruit_TaskDayMax");
            ShopID = XSingleton<XGlobalConfig>.singleton.GetInt("Recruit_ShopID");
            openLevel = XSingleton<XGlobalConfig>.singleton.GetInt("Recruit_openLevel");
            LoadTask();
        }

        public void LoadTask()
        {
            List<SuperNewActivityTask.RowData> list= XTempActivityDocument.Doc.GetDataByActivityType((uint)ActivityType.StreamerActivity);
            // The lists are cleared before they are rebuilt, so calling LoadTask again does not
            // stack duplicate buckets or tasks.
            taskGetter.Clear();
            taskNewbee.Clear();
            taskSender.Clear();
            // Using <= creates TaskDayMax + 1 buckets, so belong values 0 through TaskDayMax each
            // have a slot.
            for (int i = 0; i <= TaskDayMax; i++)
            {
                taskGetter.Add(new List<SuperNewActivityTask.RowData>());
                taskNewbee.Add(new List<SuperNewActivityTask.RowData>());
                taskSender.Add(new List<SuperNewActivityTask.RowData>());
            }
            for (int i = 0; i < list.Count; i++)
            {
                SuperNewActivityTask.RowData task = list[i];
                // Type 1 goes to the sender lists, 2 to the getter lists and 3 to the newbee
                // lists; any other type is dropped. belong is used directly as the index, so it
                // must fall within 0..TaskDayMax or the indexing throws.
                switch (task.type)
                {
                    case 1:
                        taskSender[(int)(task.belong)].Add(task);
                        break;
                    case 2:
                        taskGetter[(int)(task.belong)].Add(task);
                        break;
                    case 3:
                        taskNewbee[(int)(task.belong)].Add(task);
                        break;
                }
            }

        }

        public void ReqTaskList()
        {
            XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetSpActivityInfo());
        }

        public void ReqInfo()
        {
            RpcC2G_RecruitRequest rpc = new RpcC2G_RecruitRequest();
            // All four requests share one RPC type and differ only in this request field.
            // GetRespone switches on the same field of the echoed argument.
            rpc.oArg.request = (uint)(TALNEVEX.RecruitRequestType.ERRT_REQUEST_GETINFO);
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }
        public void ReqReward(uint num)
        {
            RpcC2G_RecruitRequest rpc = new RpcC2G_RecruitRequest();
            rpc.oArg.request = (uint)(TALNEVEX.RecruitRequestType.ERRT_REQUEST_REWARD);
            // The caller's num travels in the score field. The reply's chest list then replaces
            // GetedReward.
            rpc.oArg.score = num;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void SendInviteCode(string code)
        {
            RpcC2G_RecruitRequest rpc = new RpcC2G_RecruitRequest();
            rpc.oArg.request = (uint)(TALNEVEX.RecruitRequestType.ERRT_REQUEST_INVITE);
            rpc.oArg.recruitcode = code;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void ReqFriendList()
        {
            RpcC2G_RecruitRequest rpc = new RpcC2G_RecruitRequest();
            rpc.oArg.request = (uint)(TALNEVEX.RecruitRequestType.ERRT_REQUEST_GET_FRIENDS_INFO);
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        public void refreshTask()
        {
            // Does nothing unless the dialog exists and is visible.
            if (view != null && view.IsVisible())
            {
                view.SetupTaskPanel();
            }
        }

        public void GetRespone(TALNEVEX.RecruitRequestArg oArg, TALNEVEX.RecruitRequestRes oRes)
        {
            // A failed reply shows its error code and returns before the switch, so it never
            // changes any stored field.
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
                return;
            }
            switch (oArg.request)
            {
                //初始化信息
                case (uint)TALNEVEX.RecruitRequestType.ERRT_REQUEST_GETINFO:
                    recruitCode = oRes.recruitcode;
                    recruitNum = oRes.backrolenum;
                    GetedReward = oRes.chest;
                    // MyType takes the server's masstype and keeps its default of 1 until the
                    // first GETINFO reply arrives.
                    MyType = oRes.masstype;
                    if(view!=null && view.IsVisible())
                        view.SetupUI();
                    break;
                //领取奖励
                case (uint)TALNEVEX.RecruitRequestType.ERRT_REQUEST_REWARD:
                    GetedReward = oRes.chest;
                    if (view != null && view.IsVisible())
                        view.SetupUI();
                    break;
                //填写邀请码
                case (uint)TALNEVEX.RecruitRequestType.ERRT_REQUEST_INVITE:
                    {
                        XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("SendInvideCodeSuccess"), "fece00");
                        // After a successful invite, the player's attributes reopen the
                        // invite-code system on the client.
                        XPlayerAttributes curAttr = XSingleton<XEntityMgr>.singleton.Player.Attributes as XPlayerAttributes;
                        curAttr.ReallyOpenSystem((uint)(XSysDefine.XSys_InviteCodeEvent));
                        // The tab switch checks only that the dialog exists, not that it is
                        // visible, so a hidden dialog also moves from tab 2 to tab 3 before any
                        // redraw.
                        if (view != null && view.currentTabID == 2)
                        {
                            view.currentTabID = 3;
                        }
                        if (view != null && view.IsVisible())
                            view.SetupUI();
                    }
                    break;

                //获取好友信息
                case (uint)TALNEVEX.RecruitRequestType.ERRT_REQUEST_GET_FRIENDS_INFO:
                    // The friend list is replaced as a whole. It is drawn only by FirendView, not
                    // by view.
                    friendList = oRes.recruitlist;
                    if (FirendView != null && FirendView.IsVisible())
                        FirendView.SetupPanel();
                    break;
            }
        }
    }
}
