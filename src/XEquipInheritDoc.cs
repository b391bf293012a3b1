/*
 * Builds and serves the data behind the inheritance tabs. Grading-table rows are grouped by
 * ItemType into EquipInheritData tabs, then by class (FitProf) into EquipInheritSuit lists keyed
 * by InheritType, with each row wrapped in an EquipInheritTuple. XEquipInheritDoc loads both
 * tables, tracks the selected class, sends inherit requests and recomputes red dots. Each tuple
 * checks its level range, its cost item counts and the worn equipment or artifact; suits and tabs
 * OR these flags together, and the total feeds the system-wide red point. Red dots are recomputed
 * only in the hall scene, after item changes, level changes, reconnects and scene entry.
 */
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using System.Reflection;
using XMainClient.UI;

namespace XMainClient
{
    /// <summary>
    /// One top-level tab for a single ItemType. XEquipInheritDoc.CheckRedPointByLevel writes
    /// HadRedPoint.
    /// </summary>
    public class EquipInheritData
    {
        public uint TabType;
        public string TabName = string.Empty;

        public bool HadRedPoint;

        /// <summary>
        /// Maps a class ID to its sub-tabs. Get treats key 0 as rows shared by every class.
        /// </summary>
        private Dictionary<uint, List<EquipInheritSuit>> m_suits;

        public EquipInheritData()
        {
            m_suits = new Dictionary<uint, List<EquipInheritSuit>>();
        }

        /// <summary>
        /// Appends the row to the suit matching its class and InheritType. If no such suit exists,
        /// it creates one named through GetInheritSecondTabName, and it creates the class's list
        /// the first time that class appears. Each suit's name therefore comes from its first row.
        /// </summary>
        public void Add(InheritgradingTable.RowData row)
        {

            if(m_suits.ContainsKey(row.FitProf))
            {
                bool added = false;
                List<EquipInheritSuit> suits = m_suits[row.FitProf];
                for (int i = 0; i < suits.Count; ++i)
                {
                    if (suits[i].TabType == row.InheritType)
                    {
                        added = true;
                        suits[i].Add(row);
                        break;
                    }
                }
                if (!added)
                {
                    EquipInheritSuit tmp = new EquipInheritSuit();
                    tmp.TabType = row.InheritType;
                    tmp.Add(row);
                    tmp.TabName = XEquipInheritDoc.GetInheritSecondTabName(row);
                    suits.Add(tmp);
                }
            }
            else
            {
                List<EquipInheritSuit> list = new List<EquipInheritSuit>();
                EquipInheritSuit tmp = new EquipInheritSuit();
                tmp.TabType = row.InheritType;
                tmp.Add(row);
                tmp.TabName = XEquipInheritDoc.GetInheritSecondTabName(row);
                list.Add(tmp);
                m_suits.Add(row.FitProf, list);
            }
            
        }

        /// <summary>
        /// Rows for the class come first, then class 0 rows. When both exist, a new list is built
        /// so the stored lists stay unchanged: class 2 [A] plus class 0 [B] gives [A, B]. When only
        /// one exists, the stored list itself is returned; when neither exists, the result is null.
        /// Asking for class 0 returns only its own list.
        /// </summary>
        public List<EquipInheritSuit> Get(uint prof)
        {
            List<EquipInheritSuit> suits = null;
            if (m_suits.ContainsKey(prof))
            {
                suits = m_suits[prof];
            }

            if (prof != 0 && m_suits.ContainsKey(0))
            {
                if (suits != null)
                {
                    suits = new List<EquipInheritSuit>(suits);
                    suits.AddRange(m_suits[0]);
                }
                else
                {
                    suits = m_suits[0];
                }
            }

            return suits;
        }
    }

    /// <summary>
    /// Sub-tab holding every row of one InheritType for one class.
    /// </summary>
    public class EquipInheritSuit
    {
        public uint TabType;
        public string TabName = string.Empty;
        private bool m_redPoint;
        private List<EquipInheritTuple> m_itemRows;
        /// <summary>
        /// Reused as the result of Get, so each call overwrites the list that a previous call
        /// returned.
        /// </summary>
        private List<EquipInheritTuple> m_temp = new List<EquipInheritTuple>();

        public bool HadRedPoint
        {
            get
            {
                return m_redPoint;
            }
        }

        public List<EquipInheritTuple> ItemRows
        {
            get
            {
                return m_itemRows;
            }
        }

        public EquipInheritSuit()
        {
            m_itemRows = new List<EquipInheritTuple>();
        }

        public void Add(InheritgradingTable.RowData row)
        {
            m_itemRows.Add(new EquipInheritTuple(row));
        }

        /// <summary>
        /// Keeps the rows whose level range contains the player's level, using 0 when there is no
        /// player data, and moves red-dotted rows to the front. The swap pass puts every red row
        /// before every non-red row but may reorder rows within each group. The red flags are
        /// whatever UpdateRedPoint last set.
        /// </summary>
        public List<EquipInheritTuple> Get()
        {
            m_temp.Clear();
            uint curLevel = 0;
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData !=null)
            {
                curLevel = XSingleton<XAttributeMgr>.singleton.XPlayerData.Level;
            }
            for (int i = 0; i < m_itemRows.Count; ++i)
            {
                if (m_itemRows[i].LevelIsFit(curLevel))
                {
                    m_temp.Add(m_itemRows[i]);
                }
            }

            for (int i = 0; i < m_temp.Count - 1; ++i)
            {
                for (int j = i; j < m_temp.Count; ++j)
                {
                    if (m_temp[i].RedPoint == false && m_temp[j].RedPoint == true)
                    {
                        EquipInheritTuple tmp = m_temp[j];
                        m_temp[j] = m_temp[i];
                        m_temp[i] = tmp;
                    }
                }
            }

            return m_temp;
        }

        /// <summary>
        /// Refreshes the flag of every row, not only rows in level range, and ORs them into the
        /// suit's flag.
        /// </summary>
        public void UpdateRedPoint(uint curLevel)
        {
            m_redPoint = false;
            for (int i = 0; i < m_itemRows.Count; ++i)
            {
                m_itemRows[i].UpdateRedPoint(curLevel);
                m_redPoint |= m_itemRows[i].RedPoint;
            }
        }
    }

    /// <summary>
    /// Wraps one grading row together with its cached red-dot flag.
    /// </summary>
    public class EquipInheritTuple
    {
        private InheritgradingTable.RowData m_row;
        private bool m_redPoint;
        
        public EquipInheritTuple(InheritgradingTable.RowData row)
        {
            m_row = row;
        }

        public bool RedPoint
        {
            get
            {
                return m_redPoint;
            }
        }

        public InheritgradingTable.RowData Row
        {
            get
            {
                return m_row;
            }
        }

        /// <summary>
        /// NeedLevel is an inclusive [min, max] range: with [10, 20], levels 10 and 20 fit and 21
        /// does not.
        /// </summary>
        public bool LevelIsFit(uint level)
        {
            return m_row.NeedLevel[0] <= level && m_row.NeedLevel[1] >= level;
        }

        /// <summary>
        /// Sets a dot only when the level fits, every cost entry is owned in the needed count and
        /// the check for the target item's type passes. Targets that are neither equipment nor
        /// artifact never get a dot.
        /// </summary>
        public void UpdateRedPoint(uint curLevel)
        {
            m_redPoint = false;
            if (!LevelIsFit(curLevel))
            {
                return;
            }

            // Here meet is true when some cost entry is short, for example owning 2 of a needed 3.
            bool meet = false;
            for (int i = 0; i < m_row.CostItem.Count; ++i)
            {
                // Each CostItem row holds an item ID and a required count.
                if (XBagDocument.BagDoc.GetItemCount((int)m_row.CostItem[i, 0]) < m_row.CostItem[i, 1])
                {
                    meet = true;
                    break;
                }
            }
            if (meet)
            {
                return;
            }

            meet = false;

            ItemList.RowData item = XBagDocument.GetItemConf((int)m_row.TargetItemID);
            if (item == null)
            {
                return;
            }
            switch ((ItemType)item.ItemType)
            {
                case ItemType.EQUIP:
                    meet = JudgeEquipCondition(m_row);
                    break;
                case ItemType.ARTIFACT:
                    meet = JudgeArtifactCondition(m_row);
                    break;
                default:
                    break;
            }


            if (!meet)
            {
                return;
            }

            m_redPoint = true;
        }

        /// <summary>
        /// The cost item's equip config gives its slot. The item worn in that slot must be exactly
        /// the cost item and must have at least NeedRandomAttrCount random attributes.
        /// </summary>
        private bool JudgeEquipCondition(InheritgradingTable.RowData row)
        {
            EquipList.RowData costData = XBagDocument.GetEquipConf((int)row.CostItemId);
            if (costData == null)
            {
                return false;
            }
            XItem equip = XBagDocument.BagDoc.EquipBag[(int)costData.EquipPos];
            if (equip == null)
            {
                return false;
            }
            if (equip.itemID != row.CostItemId)
            {
                return false;
            }
            if (row.NeedRandomAttrCount > (equip as XEquipItem).authenticInfo.RandAttr.Count)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as the equipment check, but uses the artifact bag slot and has no attribute count.
        /// </summary>
        private bool JudgeArtifactCondition(InheritgradingTable.RowData row)
        {
            ArtifactListTable.RowData costData = ArtifactDocument.GetArtifactListRowData(row.CostItemId);
            if (costData == null)
            {
                return false;
            }
            XItem artifact = XBagDocument.BagDoc.ArtifactBag[(int)costData.ArtifactPos];
            if (artifact == null)
            {
                return false;
            }
            if (artifact.itemID != row.CostItemId)
            {
                return false;
            }
            return true;
        }

        private XItem GetItem(uint itemId,XBodyBag bag)
        {
            for (int i = 0; i < bag.Length; ++i)
            {
                if (bag[i] == null)
                {
                    continue;
                }
                if ((uint)bag[i].itemID == itemId)
                {
                    return bag[i];
                }
            }
            List<XItem> items;
            XBagDocument.BagDoc.GetItemByItemId((int)itemId, out items);
            if (items == null || items.Count == 0)
            {
                return null;
            }

            return items[0];
        }
    }

    /// <summary>
    /// Document component registered under uuID; Doc fetches it from the game's document host.
    /// </summary>
    class XEquipInheritDoc : XDocComponent
    {
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipInheritDoc");
        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
        /// <summary>
        /// Static tables shared by every instance and filled by Execute. GetInheritSecondTabName
        /// reads the type table from static code.
        /// </summary>
        private static InheritType m_inheritTypeTab = new InheritType();
        private static InheritgradingTable m_inheritGradingTab = new InheritgradingTable();
        public XEquipInheritHandler Handler;
        /// <summary>
        /// -1 means no class is selected yet; CurProf then falls back to the player's basic class.
        /// </summary>
        private int mCurSelectProf = -1;
        private List<string> m_tabOneName;
        private List<EquipInheritData> m_EquipInheritData;
        public override uint ID
        {
            get
            {
                return XEquipInheritDoc.uuID;
            }
        }

        public static XEquipInheritDoc Doc
        {
            get
            {
                return XSingleton<XGame>.singleton.Doc.GetXComponent(XEquipInheritDoc.uuID) as XEquipInheritDoc;
            }
        }

        /// <summary>
        /// Queues both tables and runs the loader. InitTabData reads the grading table and its
        /// result is cached, so loading has to finish before the tab list is first read.
        /// </summary>
        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/Inheritgrading", m_inheritGradingTab, false);
            AsyncLoader.AddTask("Table/InheritType", m_inheritTypeTab, false);
            AsyncLoader.Execute(callback);
        }
        #region XComponent
        public override void OnAttachToHost(XObject host)
        {
            base.OnAttachToHost(host);
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();
            // Item changes and level changes both lead to a red-dot recompute.
            RegisterEvent(XEventDefine.XEvent_ItemChangeFinished, OnFinishItemChange);
            RegisterEvent(XEventDefine.XEvent_PlayerLevelChange, OnPlayerLevelChange);
        }
        public override void OnDetachFromHost()
        {
            base.OnDetachFromHost();
        }
        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
            // Uses the level from the reconnect reply's brief rather than the local player data.
            CheckLevelUp(arg.PlayerInfo.Brief.level);
        }
        /// <summary>
        /// CheckRedPointByLevel repeats the hall-scene check, so outside the hall this has no
        /// effect.
        /// </summary>
        public override void OnEnterSceneFinally()
        {
            base.OnEnterSceneFinally();
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData != null)
            {
                CheckRedPointByLevel(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
            }
        }
        #endregion

        #region Doc

        /// <summary>
        /// Built once from the InheritTabName string split on '|'. Index n holds the name for
        /// ItemType n + 1.
        /// </summary>
        public List<string> TabOneName
        {
            get
            {
                if (m_tabOneName == null)
                {
                    m_tabOneName = new List<string>();
                    string[] tmp = XSingleton<XStringTable>.singleton.GetString("InheritTabName").Split('|');
                    for (int i = 0; i < tmp.Length; ++i)
                    {
                        m_tabOneName.Add(tmp[i]);
                    }
                }
                return m_tabOneName;
            }
        }

        /// <summary>
        /// Built on first read and then cached for later reads.
        /// </summary>
        public List<EquipInheritData> EquipInheritDataList
        {
            get
            {
                if (m_EquipInheritData == null)
                {
                    InitTabData();
                }
                return m_EquipInheritData;
            }
        }

        /// <summary>
        /// Uses 0 when there is no player data. That 0 is kept as the selection until
        /// RefreshEquipSuitListUIByProf changes it.
        /// </summary>
        public int CurProf
        {
            get
            {
                if (mCurSelectProf == -1)
                {
                    if(XSingleton<XAttributeMgr>.singleton.XPlayerData !=null)
                    {
                        mCurSelectProf = (int)XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID;
                    }
                    else
                    {
                        mCurSelectProf = 0;
                    }
                }
                return mCurSelectProf;
            }
        }

        /// <summary>
        /// The reply is handled by OnInheritBack.
        /// </summary>
        public void ReqInhrit(ulong CostEquipUid ,uint type)
        {
            RpcC2G_ItemInherit item_Inherit = new RpcC2G_ItemInherit();
            item_Inherit.oArg.itemUID = CostEquipUid;
            item_Inherit.oArg.inheritType = type;
            XSingleton<XClientNetwork>.singleton.Send(item_Inherit);
        }

        /// <summary>
        /// An invalid request and any other error are reported and stop here; only success redraws
        /// the inherit panel.
        /// </summary>
        public void OnInheritBack(ItemInheritRes oRes)
        {
            if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }
            if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
                return;
            }
            RefreshUI();
        }

        /// <summary>
        /// Ignored outside the hall scene.
        /// </summary>
        public void CheckLevelUp(uint curLevel)
        {
            if (SceneType.SCENE_HALL !=
                XSingleton<XSceneMgr>.singleton.GetSceneType(XSingleton<XScene>.singleton.SceneID))
            {
                return;
            }
            CheckRedPointByLevel(curLevel);
        }

        #endregion

        #region Event

        /// <summary>
        /// Returns false outside the hall and true once the check has run.
        /// </summary>
        private bool OnFinishItemChange(XEventArgs e)
        {
            if (SceneType.SCENE_HALL !=
                XSingleton<XSceneMgr>.singleton.GetSceneType(XSingleton<XScene>.singleton.SceneID))
            {
                return false;
            }
            if (XSingleton<XAttributeMgr>.singleton.XPlayerData != null)
            {
                CheckRedPointByLevel(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
            }
            return true;
        }

        private bool OnPlayerLevelChange(XEventArgs arg)
        {
            XPlayerLevelChangedEventArgs e = arg as XPlayerLevelChangedEventArgs;

            CheckLevelUp(e.level);
            return true;
        } 

        #endregion

        /// <summary>
        /// Does nothing when prof is already selected. The class picker passes false from its
        /// Refresh and true on a menu click.
        /// </summary>
        public void RefreshEquipSuitListUIByProf(int prof, bool refreshUI)
        {
            if (prof != mCurSelectProf)
            {
                mCurSelectProf = prof;
                if (refreshUI)
                {
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// Returns the name from the first type-table row whose ItemType and InheritType both match
        /// the grading row, or an empty string when none does.
        /// </summary>
        public static string GetInheritSecondTabName(InheritgradingTable.RowData inheritRow)
        {
            for (int i = 0; i < m_inheritTypeTab.Table.Length; ++i)
            {
                InheritType.RowData row = m_inheritTypeTab.Table[i];

                if (row.ItemType != inheritRow.ItemType)
                {
                    continue;
                }
                if (row.InheritType != inheritRow.InheritType)
                {
                    continue;
                }

                return row.InheritName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Redraws only when EquipCreateDlg has an inherit handler.
        /// </summary>
        private void RefreshUI()
        {
            if(EquipCreateDlg.singleton.m_equipInheritHandler!=null)
            {
                EquipCreateDlg.singleton.m_equipInheritHandler.UpdateUI();
            }

        }

        /// <summary>
        /// Groups grading rows by ItemType in the order each type is first seen. The name index is
        /// ItemType - 1, so ItemType 2 uses the second name. With too few names the tab keeps an
        /// empty name. An ItemType of 0 wraps the uint subtraction to its maximum value, so the
        /// check fails the same way.
        /// </summary>
        private void InitTabData()
        {
            m_EquipInheritData = new List<EquipInheritData>();
            for (int i = 0; i < m_inheritGradingTab.Table.Length; ++i)
            {
                bool added = false;

                InheritgradingTable.RowData row = m_inheritGradingTab.Table[i];
                for (int j = 0; j < m_EquipInheritData.Count; ++j)
                {
                    if (m_EquipInheritData[j].TabType == row.ItemType)
                    {
                        added = true;
                        m_EquipInheritData[j].Add(row);
                        break;
                    }
                }
                if (!added)
                {
                    EquipInheritData data = new EquipInheritData();
                    data.Add(row);
                    data.TabType = row.ItemType;
                    if (TabOneName.Count > row.ItemType - 1)
                    {
                        data.TabName = TabOneName[(int)row.ItemType - 1];
                    }
                    m_EquipInheritData.Add(data);
                }
            }       
        }

        private bool m_redPointEquip;
        /// <summary>
        /// Reads false while the inherit system is closed, even when dots were found. Every write
        /// asks the system manager to recalculate this system's red point.
        /// </summary>
        public bool RedPointEquip
        {
            get 
            {
                return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Equip_Inherit) && m_redPointEquip;
            }
            set 
            {
                m_redPointEquip = value;
                XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_Equip_Inherit, true);
            }
        }

        /// <summary>
        /// Clears each tab's flag and recomputes it from that tab's suits for the current class. It
        /// then sets the overall flag, which triggers the recalculation, and redraws the panel.
        /// </summary>
        private void CheckRedPointByLevel(uint curLevel)
        {
            if (SceneType.SCENE_HALL !=
                XSingleton<XSceneMgr>.singleton.GetSceneType(XSingleton<XScene>.singleton.SceneID))
            {
                return;
            }
            bool HadRedPoint = false;
            for (int i = 0; i < EquipInheritDataList.Count; ++i)
            {
                EquipInheritDataList[i].HadRedPoint = false;
                List<EquipInheritSuit> suits = EquipInheritDataList[i].Get((uint)CurProf);
                // Get can return null for a tab with no rows for this class and none for class 0;
                // such a tab then has no dot.
                for (int j = 0; suits != null && j < suits.Count; ++j)
                {
                    EquipInheritSuit suit = suits[j];
                    suit.UpdateRedPoint(curLevel);
                    EquipInheritDataList[i].HadRedPoint |= suit.HadRedPoint;
                }

                HadRedPoint |= EquipInheritDataList[i].HadRedPoint;
            }
            RedPointEquip = HadRedPoint;
            RefreshUI();
        }
    }

}
