/*
 * Client-side logic for the charm and fashion rankings. It sends requests to set or fetch the
 * player's region, fetch a rank list, fetch a ranked role's appearance and change what the player
 * shows. Each response handler either opens the right dialog or rebuilds TargetRankList and
 * refreshes View. OnGetRankData filters using the three selection indices as they are when the
 * reply arrives, not when the request was sent. GetRewardByRank and GetAreaName read static tables
 * that only hold data once Execute has loaded them.
 */
using System.Collections.Generic;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using UnityEngine;


namespace XMainClient
{    
    public enum FashionAllRankMainType
    {
        All,//全服
        Part,//小区
        WeekFashion,//本周时装
    }

    public enum FashionAllRankAreaType
    {
        All,
        Big,
        Small,
    }

    public enum FashionAllRankSecondType
    {
        All,
        Friend
    }
    public class FashionRankData
    {
        public uint value;
        public ulong roleID;
        public int rank;
        public string name;
        public uint pro;
        public string guildname;
        public int showrank;
        public bool isfriend;
        public ServerInfo serverinfo;
        public uint titleid;
    }

    internal class XFashionAllRankDocument : XDocComponent
    {
        // ComponentID
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFashionAllRankDocument");

        public override uint ID
        {
            get { return uuID; }
        }
        /// <summary>
        /// Replaced whenever a successful rank reply carries RoleRankData, otherwise it keeps its
        /// last value; OnGetRankData reads its roleID to find the player's own entry.
        /// </summary>
        private FashionRankData m_MyRankInfo = new FashionRankData();
        public FashionRankData FashionMyRankInfo { get { return m_MyRankInfo; } }

        private List<FashionRankData> m_TodayRanklist = new List<FashionRankData>();
        public List<FashionRankData> TodayRanklist { get { return m_TodayRanklist; } }

        private List<FashionRankData> m_TotalRanklist = new List<FashionRankData>();
        public List<FashionRankData> TotalRanklist { get { return m_TotalRanklist; } }

        private List<FashionRankData> m_TargetRanklist = new List<FashionRankData>();
        public List<FashionRankData> TargetRankList { get { return m_TargetRanklist; } }
        

        /// <summary>
        /// Also picks which server field becomes FashionRankData.value in TurnServerRankData.
        /// </summary>
        public FashionAllRankMainType _MainIndex;
        public FashionAllRankAreaType _AreaIndex = FashionAllRankAreaType.All;
        public FashionAllRankSecondType _SecondIndex;
        /// <summary>
        /// Taken from the last RoleRankData received and compared against each entry by the Big and
        /// Small area filters; both stay 0 until a reply sets them.
        /// </summary>
        public int _SelfBigRegion;
        public int _SelfSmallRegion;
        /// <summary>
        /// Set by OnGetRegoinState from the server's region-state reply.
        /// </summary>
        public bool IsFree = false;
        public XMainClient.UI.FashionAllRankView View;
        // 表格数据加载器
        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

        static FashionAllArea m_FashionAllArea = new FashionAllArea();
        public FashionAllArea FashionAllAreaTable { get { return m_FashionAllArea; } }

        static CharmRankReward m_CharmRankReward = new CharmRankReward();

        /// <summary>
        /// Queues both tables on the shared static loader and runs it, passing the callback
        /// through.
        /// </summary>
        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/FashionAllArea", m_FashionAllArea, false);
            AsyncLoader.AddTask("Table/CharmRankReward", m_CharmRankReward, false);

            AsyncLoader.Execute(callback);
        }

        protected override void OnReconnected(XReconnectedEventArgs arg)
        {

        }

        public void ReqSelectRegoin(int bigid,int smallid)
        {
            // A big region of 0 is replaced with the configured FashionAreaOtherId, so the request
            // never carries 0 as the large region.
            if(bigid == 0)
            {
                bigid = XSingleton<XGlobalConfig>.singleton.GetInt("FashionAreaOtherId");
            }
            RpcC2G_RegionSet req = new RpcC2G_RegionSet();
            req.oArg.regionlargeid = (uint)bigid;
            req.oArg.regionsmallid = (uint)smallid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        public void ReqGetRegoinState()
        {
            RpcC2G_RegionGet req = new RpcC2G_RegionGet();
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        /// <summary>
        /// With isfree true and the rank view hidden or unset, only the area-select dialog opens.
        /// In every other case the rank view opens unless the area-select dialog is showing. For
        /// example, isfree true with the view already visible falls through to the second check.
        /// </summary>
        public void OnGetRegoinState(bool isfree)
        {
            IsFree = isfree;
            if(IsFree)
            {
                if (View == null || !View.IsVisible())
                {
                    DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton.SetVisible(true, true);
                    return;
                }                
            }
            if(!DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton.IsVisible())
            {
                DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton.SetVisible(true, true);
            }
        }

        public void ReqRankList(FashionAllRankMainType type)
        {
            RpcC2M_ClientQueryRankListNtf req = new RpcC2M_ClientQueryRankListNtf();
            // This default is kept only if type matches none of the three cases below.
            RankeType rankingType = RankeType.TreasureTodayRank;
            switch(type)
            {
                case FashionAllRankMainType.All:
                    rankingType = RankeType.CharmCrossTotalRank;
                    break;
                case FashionAllRankMainType.Part:
                    rankingType = RankeType.CharmTotalRank;
                    break;
                case FashionAllRankMainType.WeekFashion:
                    rankingType = RankeType.CharmWeekRank;
                    break;
            }
            req.oArg.RankType = (uint)rankingType;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        public void OnGetRankData(ClientQueryRankListArg oArg, ClientQueryRankListRes oRes)
        {
            if (oRes.ErrorCode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ErrorCode, "fece00");
                return;
            }
            if (oRes.RankList == null)
            {
                return;
            }
            if(oRes.RoleRankData != null)
            {
                // Rank is turned into a 1-based position (0 becomes 1) for both rank and showrank;
                // showrank is overwritten below if the player's row survives the filter.
                m_MyRankInfo = TurnServerRankData(oRes.RoleRankData, (int)oRes.RoleRankData.Rank+1,(int)oRes.RoleRankData.Rank + 1);
                _SelfBigRegion = (int)oRes.RoleRankData.regionlargeid;
                _SelfSmallRegion = (int)oRes.RoleRankData.regionsmallid;
            }
            // Cleared before filtering, so a reply that matches nothing leaves an empty list.
            m_TargetRanklist.Clear();
            
            // count counts the kept entries, so count+1 is the position in the filtered list while
            // i+1 is the position in the server list; keeping entries at i = 0, 2 and 5 gives rank
            // 1, 3, 6 and showrank 1, 2, 3.
            int count = 0;
            for (int i = 0; i < oRes.RankList.RankData.Count; i++)
            {
                RankData tempdata = oRes.RankList.RankData[i];
                bool Isneed = false;

                switch (_AreaIndex)
                {
                    case FashionAllRankAreaType.All:Isneed = true;
                        break;
                    case FashionAllRankAreaType.Big:Isneed = ((int)tempdata.regionlargeid == _SelfBigRegion);
                        break;
                    case FashionAllRankAreaType.Small:Isneed = ((int)tempdata.regionsmallid == _SelfSmallRegion);
                        break;
                }

                // Part and Friend both override the area result, so the area filter only has an
                // effect when the main type is not Part and the second type is All.
                if(_MainIndex == FashionAllRankMainType.Part)
                {
                    Isneed = true;
                }
                if(_SecondIndex == FashionAllRankSecondType.Friend)
                {
                    Isneed = true;
                }
                if(Isneed)
                {
                    // Keeps every entry under All, only friends under Friend, and the player's own
                    // row in either case.
                    if (_SecondIndex == FashionAllRankSecondType.All || (_SecondIndex == FashionAllRankSecondType.Friend && tempdata.isfriend) || tempdata.RoleId == m_MyRankInfo.roleID)
                    {
                        if (tempdata.RoleId == m_MyRankInfo.roleID)
                        {
                            // Records the player's position in the filtered list on the shared
                            // my-rank record.
                            m_MyRankInfo.showrank = count + 1;
                        }
                        m_TargetRanklist.Add(TurnServerRankData(tempdata, i + 1, count + 1));
                        count++;
                    }
                }
                
            }
            // Data is stored even when the view is hidden; only the refresh is skipped.
            if (View != null && View.IsVisible())
            {
                View.RefreshRankUI();
            }
            
        }

        /// <summary>
        /// Copies one server entry into a FashionRankData; value is likednum for WeekFashion and
        /// charm for every other main type.
        /// </summary>
        private FashionRankData TurnServerRankData(RankData data,int rank,int showrank)
        {
            FashionRankData newdata = new FashionRankData();
            newdata.roleID = data.RoleId;
            newdata.name = data.RoleName;
            if(_MainIndex == FashionAllRankMainType.WeekFashion)
            {
                newdata.value = data.likednum;
            }
            else
            {
                newdata.value = data.charm;
            }          
            newdata.pro = data.profession;
            newdata.rank = rank;
            newdata.guildname = data.guildname;
            newdata.showrank = showrank;
            newdata.isfriend = data.isfriend;
            newdata.serverinfo = data.serverinfo;
            newdata.titleid = data.titleID;
            return newdata;
        }
        public void ReqUnitAppearance(ulong roid)
        {
            RpcC2M_GetUnitAppearanceNew req = new RpcC2M_GetUnitAppearanceNew();
            // Differs from ReqUnitAppearanceWeekFashon only in the type and mask constants sent.
            req.oArg.type = 10u;
            req.oArg.roleid = roid;
            req.oArg.mask = 17563855;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        public void ReqUnitAppearanceWeekFashon(ulong roid)
        {
            RpcC2M_GetUnitAppearanceNew req = new RpcC2M_GetUnitAppearanceNew();
            req.oArg.type = 11u;
            req.oArg.roleid = roid;
            req.oArg.mask = 17301711;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }


        public void OnGetUnitAppearance(GetUnitAppearanceArg oArg, GetUnitAppearanceRes oRes)
        {
            // Replies with unitType 0 are ignored, as are all replies while the view is hidden or
            // unset.
            if(View != null && View.IsVisible() && oRes.UnitAppearance.unitType != 0)
            {
                View.RefreshDummy(oRes.UnitAppearance);
            }            
        }

        public void OnGetUnitAppearanceWeekFashion(GetUnitAppearanceArg oArg, GetUnitAppearanceRes oRes)
        {
            if (View != null && View.IsVisible() && oRes.UnitAppearance.unitType != 0)
            {
                View.RefreshDummyWeekFashion(oRes.UnitAppearance);
            }
        }

        /// <summary>
        /// Scans rows in table order and takes the first one whose inclusive range rank[0]..rank[1]
        /// holds rank and whose isworld matches. For example, rank 5 matches a row with range [4,
        /// 10]. With no match it returns default(SeqListRef&lt;uint&gt;).
        /// </summary>
        public SeqListRef<uint> GetRewardByRank(uint rank, bool isworld)
        {
            object obj = null;
            for (int i = 0; i < m_CharmRankReward.Table.Length; i++)
            {
                CharmRankReward.RowData item = m_CharmRankReward.Table[i];
                int rankup = item.rank[0];
                int rankdown = item.rank[1];
                if (rankup <= rank && rank <= rankdown && isworld == item.isworld)
                {
                    obj = item.reward;
                    break;
                }
            }
            return ((obj == null) ? default(SeqListRef<uint>) : ((SeqListRef<uint>)obj));
        }

        /// <summary>
        /// Linear search by ID; an unknown id returns the fixed string FashionAllAreaEmpty instead
        /// of a table name.
        /// </summary>
        public string GetAreaName(int id)
        {
            for (int i = 0; i < m_FashionAllArea.Table.Length; i++)
            {
                if (id == m_FashionAllArea.Table[i].ID)
                {
                    return m_FashionAllArea.Table[i].Name;
                }
            }
            return "FashionAllAreaEmpty";
        }

        public void SetFashion(List<uint> fashion)
        {
            // Each of the three setters sends its own CharmShowSet request, filling only its own
            // fields; the fashion IDs are copied in list order.
            RpcC2G_CharmShowSet req = new RpcC2G_CharmShowSet();
            for(int i = 0; i < fashion.Count; i++)
            {
                req.oArg.fashion.Add(fashion[i]);
            }
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        public void SetPet(ulong petid,bool ride)
        {
            RpcC2G_CharmShowSet req = new RpcC2G_CharmShowSet();
            req.oArg.petid = petid;
            req.oArg.ride = ride;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

        public void SetSprite(ulong spriteid)
        {
            RpcC2G_CharmShowSet req = new RpcC2G_CharmShowSet();
            req.oArg.spriteid = spriteid;
            XSingleton<XClientNetwork>.singleton.Send(req);
        }

    }
}
