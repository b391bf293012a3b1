/*
 * Holds the client state for applying stunt stones to equipment: the selected equipment uid, the
 * selected stone item ID and the last stunt type returned by the server. It loads two static
 * tables, sends the stunt request and passes the reply on to the registered handler's refresh
 * methods. GetShowEquipStuntStoneList builds, caches and sorts the stones that fit the selected
 * equipment, and the parameterless IsCanStunt runs the same fit test on the single selected stone.
 * Both compare priority tuples, each pairing a stunt type with an index in that type's priority
 * table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
    class XEquipStuntDoc : XDocComponent
    {
        /// <summary>
        /// The component ID is a hash of the class name; the Doc property uses it to fetch this
        /// component from the game document.
        /// </summary>
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipStuntDoc");

        public override uint ID { get{ return uuID; } }
        public ulong SelectEquipUid;
        public int SelectItemId;
        public uint NewStuntType;
        public XEquipStuntHandler Handler;
        /// <summary>
        /// Starts true so the first call to GetShowEquipStuntStoneList builds the list; SelectEquip
        /// and a type 1 server reply set it again.
        /// </summary>
        bool m_bagDataIsDirty = true;
        List<XItem> m_equipStuntStoneList = new List<XItem>();

        //表格资源
        public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
        static EquipStunt m_equipStuntTab = new EquipStunt();
        static EquipStuntType m_equipStuntTypeTab = new EquipStuntType();

        /// <summary>
        /// Scratch lists reused by GetItemPriorityLevels; the list it returns is m_tempTuple
        /// itself, so a caller must finish with it before the next call overwrites it.
        /// </summary>
        List<EquipStuntType.RowData> m_tempStuntTypes = new List<EquipStuntType.RowData>();
        List<XTuple<uint, uint>> m_tempTuple = new List<XTuple<uint, uint>>();

        public static XEquipStuntDoc Doc
        {
            get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XEquipStuntDoc.uuID) as XEquipStuntDoc; }
        }

        /// <summary>
        /// Queues both table loads and then runs the loader with the callback; the static table
        /// lookups below depend on these tables having been loaded.
        /// </summary>
        public static void Execute(OnLoadedCallback callback = null)
        {
            AsyncLoader.AddTask("Table/EquipStunt", m_equipStuntTab, false);
            AsyncLoader.AddTask("Table/EquipStuntType", m_equipStuntTypeTab, false);
            AsyncLoader.Execute(callback);
        }

        public static void OnTableLoaded()
        {
        }

        public override void OnAttachToHost(XObject host)
        {
            base.OnAttachToHost(host);
        }

        protected override void EventSubscribe()
        {
            base.EventSubscribe();
        }

        public override void OnDetachFromHost()
        {
            base.OnDetachFromHost();
        }
        protected override void OnReconnected(XReconnectedEventArgs arg)
        {

        }

        public override void OnEnterSceneFinally()
        {
            base.OnEnterSceneFinally();
        }

        #region NetData
        public void ReqEquipStunt(ulong equipUid, EquipStuntReqType type, uint id)
        {
            RpcC2G_EquipStunt rpc = new RpcC2G_EquipStunt();
            // The enum is converted to its integer value and sent as a uint operation type.
            rpc.oArg.opType = (uint)XFastEnumIntEqualityComparer<EquipStuntReqType>.ToInt(type);
            rpc.oArg.equipUid = equipUid;
            rpc.oArg.keyID = id;
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }
        public void OnEquipStuntBack(uint type, TALNEVEX.EquipStuntRes oRes)
        {
            // An invalid request is reported with this class's full type name, and nothing else
            // happens.
            if (oRes.errorCode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string text = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(text);
                return;
            }
            // Errors other than ERR_EUQIPSAMEBUFF show a tip and stop; ERR_EUQIPSAMEBUFF shows its
            // tip below but still falls through to the type handling like a success.
            if (oRes.errorCode != TALNEVEX.ErrorCode.ERR_SUCCESS && oRes.errorCode != ErrorCode.ERR_EUQIPSAMEBUFF)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
                return;
            }
            if(oRes.errorCode == ErrorCode.ERR_EUQIPSAMEBUFF)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
            }
            if (type == 1)
            {
                // A type 1 reply marks the bag data dirty so the stone list is rebuilt, and keeps
                // the returned stunt type before the result view refreshes.
                m_bagDataIsDirty = true;
                NewStuntType = oRes.stuntType;
                if (Handler != null && Handler.IsVisible())
                    Handler.RefreshResultHandler();
            }
            else if (type == 2)
            {
                if (Handler != null && Handler.IsVisible())
                    Handler.RefreshActiveHandler();
            }
        }

        #endregion
        #region NormalFunc
        public XItem GetSelectItem()
        {
            // Returns the first bag item whose item ID equals SelectItemId, or null when the bag
            // holds none.
            XItem selectItem = null;
            List<XItem> itemList;
            XBagDocument.BagDoc.GetItemByItemId(SelectItemId, out itemList);
            if (itemList != null && itemList.Count > 0)
            {
                selectItem = itemList[0];
            }
            return selectItem;
        }
        public void Clean()
        {
            SelectEquipUid = 0;
            SelectItemId = 0;
        }

        public void SelectEquip(ulong equipUid)
        {
            // The old selection is cleared first, so a missing, non-equipment or non-stuntable uid
            // leaves both selections at zero.
            Clean();
            XItem temp = (XItem)XBagDocument.BagDoc.GetItemByUID(equipUid);
            if (temp == null)
                return;
            if (temp.Type != ItemType.EQUIP)
                return;
            XEquipItem currItem = (XEquipItem)temp;
            if (!IsCanStunt(currItem.itemID))
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("EquipStuntCannotHad"), "fece00");
                return;
            }

            // The uid is stored even when ItemSystemDlg is hidden, so the selection is in place
            // the next time the dialog opens.
            m_bagDataIsDirty = true;
            SelectEquipUid = equipUid;

            if (!DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.IsVisible())
                return;
            // Redraws the stunt handler if it is already visible, and otherwise opens it as the
            // dialog's right-hand view.
            if (Handler != null && Handler.IsVisible())
                Handler.RefreshUI();
            else
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.ShowRightPopView(DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipStuneHandler);

            if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
            {
                DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.SelectEquip(equipUid);
            }
        }

        /// <summary>
        /// Only equipment with a configuration row whose IsCanStunt flag is set can take stunts; a
        /// missing row counts as no.
        /// </summary>
        public bool IsCanStunt(int itemId)
        {
            EquipList.RowData equipTable = XBagDocument.GetEquipConf(itemId);
            if (equipTable == null || (!equipTable.IsCanStunt))
                return false;
            return true;
        }
        public void RefreshStuntHandler()
        {
            if (Handler != null && Handler.IsVisible())
                Handler.RefreshUI();
        }
        public List<XItem> GetShowEquipStuntStoneList()
        {
            // A clean flag returns the cached list as is, even if SelectEquipUid changed without
            // the flag being set.
            if (!m_bagDataIsDirty)
                return m_equipStuntStoneList;
            m_bagDataIsDirty = false;
            m_equipStuntStoneList.Clear();

            XItem equip = (XItem)XBagDocument.BagDoc.GetItemByUID(SelectEquipUid);
            if (equip == null || equip.Type != ItemType.EQUIP)
                return m_equipStuntStoneList;
            EquipList.RowData equipRowData = XBagDocument.GetEquipConf(equip.itemID);
            if (equipRowData == null)
                return m_equipStuntStoneList;
            
            XEquipItem currEquip = (XEquipItem)equip;
            XEquipStuntTuple t;
            // Collects a priority tuple for each stunt the equipment already has; a tuple whose
            // type is 0 means no lookup matched and is dropped.
            List<XTuple<uint,uint>> hadPriorityArray = new List<XTuple<uint, uint>>();
            for (int i = 0; i < currEquip.stuntInfo.Tuples.Count; i++)
            {
                t = currEquip.stuntInfo.Tuples[i];
                XTuple<uint, uint> currTuple = GetPriorityLevel(t.BuffId, t.BuffLevel);
                if(currTuple.Item1 != 0)
                    hadPriorityArray.Add(currTuple);
            }

            // Builds a one-bit mask from the enum value, so a value of n gives bit n, and asks the
            // bag to fill the list with every item of that type.
            UInt64 bitItemType = (UInt64)1 << XFastEnumIntEqualityComparer<ItemType>.ToInt(ItemType.EquipStuntStone);
            XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemsByType(bitItemType, ref m_equipStuntStoneList);

            bool isIn = false;
            int equipPos = equipRowData.EquipPos;
            Dictionary<ulong, uint> itemSortId = new Dictionary<ulong, uint>();
            // The loop walks backwards so RemoveAt does not shift any entry that has not been
            // checked yet.
            for (int i = m_equipStuntStoneList.Count - 1; i >= 0; i--)
            {
                EquipStunt.RowData stunltRow = GetEquipStuntRow((uint)m_equipStuntStoneList[i].itemID);
                if (stunltRow == null)
                {
                    m_equipStuntStoneList.RemoveAt(i);
                    continue;
                }

                isIn = false;
                // A stone stays only if one of its slots equals the equipment's EquipPos.
                for (int j = 0; j < stunltRow.Slots.Length; j++)
                {
                    if (stunltRow.Slots[j] == equipPos)
                    {
                        isIn = true;
                        break;
                    }
                }
                if (!isIn)
                {
                    m_equipStuntStoneList.RemoveAt(i);
                    continue;
                }

                // A stone with no pool entry found in its types' priority tables cannot add
                // anything and is removed.
                List<XTuple<uint,uint>> priorityArray = GetItemPriorityLevels(stunltRow);
                if (priorityArray.Count == 0)
                {
                    m_equipStuntStoneList.RemoveAt(i);
                    continue;
                }

                // Counts the stone's tuples already covered by an existing stunt of the same type
                // at an equal or higher index. For example, a stone with (3,1) and (5,0) on
                // equipment holding (3,2) gives a count of 1 of 2, so the stone stays; with only
                // (3,1) it would be removed.
                int sameCount = 0;
                for (int j = 0; j < priorityArray.Count; j++)
                {
                    for (int k = 0; k < hadPriorityArray.Count; k++)
                    {
                        if (priorityArray[j].Item1 == hadPriorityArray[k].Item1 && priorityArray[j].Item2 <= hadPriorityArray[k].Item2)
                        {
                            sameCount++;
                            break;
                        }
                    }
                }
                if (sameCount == priorityArray.Count)
                {
                    m_equipStuntStoneList.RemoveAt(i);
                    continue;
                }
                // Every stone that survives is recorded here; Dictionary.Add throws if two stones
                // share a uid.
                itemSortId.Add(m_equipStuntStoneList[i].uid, stunltRow.SortId);
            }

            uint sortId = 0;
            XItem swapItem;
            // Selection sort in descending SortId order: for each position, any later stone with a
            // higher SortId is swapped in and becomes the new value to beat. For example, SortIds
            // 2, 5, 3 become 5, 3, 2.
            for(int i=0;i < m_equipStuntStoneList.Count;i++)
            {
                if(itemSortId.ContainsKey(m_equipStuntStoneList[i].uid))
                {
                    sortId = itemSortId[m_equipStuntStoneList[i].uid];
                    for (int j = i; j < m_equipStuntStoneList.Count; j++)
                    {
                        if (itemSortId.ContainsKey(m_equipStuntStoneList[j].uid) && itemSortId[m_equipStuntStoneList[j].uid] > sortId)
                        {
                            swapItem = m_equipStuntStoneList[i];
                            m_equipStuntStoneList[i] = m_equipStuntStoneList[j];
                            m_equipStuntStoneList[j] = swapItem;
                            sortId = itemSortId[m_equipStuntStoneList[i].uid];
                        }
                    }
                }
            }

            return m_equipStuntStoneList;
        }

        /// <summary>
        /// Runs the same slot, pool and coverage tests as GetShowEquipStuntStoneList, but only for
        /// the stone in SelectItemId.
        /// </summary>
        public bool IsCanStunt()
        {
            XItem equip = (XItem)XBagDocument.BagDoc.GetItemByUID(SelectEquipUid);
            if (equip == null || equip.Type != ItemType.EQUIP)
                return false;
            EquipList.RowData equipRowData = XBagDocument.GetEquipConf(equip.itemID);
            if (equipRowData == null)
                return false;
            EquipStunt.RowData stunltRow = GetEquipStuntRow((uint)SelectItemId);
            if (stunltRow == null)
                return false;

            bool isIn = false;
            int equipPos = equipRowData.EquipPos;
            for (int i = 0; i < stunltRow.Slots.Length; i++)
            {
                if (stunltRow.Slots[i] == equipPos)
                {
                    isIn = true;
                    break;
                }
            }
            if (!isIn)
                return false;

            List<XTuple<uint,uint>> priorityArray = GetItemPriorityLevels(stunltRow);
            if (priorityArray.Count == 0)
                return false;


            XEquipItem currEquip = (XEquipItem)equip;
            XEquipStuntTuple t;
            List<XTuple<uint,uint>> hadPriorityArray = new List<XTuple<uint, uint>>();
            for (int i = 0; i < currEquip.stuntInfo.Tuples.Count; i++)
            {
                t = currEquip.stuntInfo.Tuples[i];
                XTuple<uint, uint> currTuple = GetPriorityLevel(t.BuffId,t.BuffLevel);
                if (currTuple.Item1 != 0)
                    hadPriorityArray.Add(currTuple);
            }

            int sameCount = 0;
            for (int i = 0; i < priorityArray.Count; i++)
            {
                for (int j = 0; j < hadPriorityArray.Count; j++)
                {
                    if (priorityArray[i].Item1 == hadPriorityArray[j].Item1 && priorityArray[i].Item2 <= hadPriorityArray[j].Item2)
                    {
                        sameCount++;
                        break;
                    }
                }
            }
            if (sameCount == priorityArray.Count)
                return false;
            return true;
        }


        public SeqRef<uint> GetNeedCurrency(uint itemId)
        {
            EquipStunt.RowData stuntRow = GetEquipStuntRow(itemId);
            if (stuntRow != null)
                return stuntRow.NeedCurrency;
            // A missing stunt row yields an empty SeqRef instead of null.
            return new SeqRef<uint>();
        }
        public EquipStunt.RowData GetEquipStuntRow(uint itemId)
        {
            return m_equipStuntTab.GetByItemID(itemId);
        }
        public EquipStuntType.RowData GetEquipStuntTypeRow(uint type)
        {
            return m_equipStuntTypeTab.GetByType(type);
        }
        List<XTuple<uint, uint>> GetItemPriorityLevels(EquipStunt.RowData row)
        {
            m_tempStuntTypes.Clear();
            bool ifIn = false;
            // Gathers the distinct type rows named in the stone's StuntType array, skipping
            // repeats and types with no table row.
            for (int j = 0; j < row.StuntType.Length; j++)
            {
                ifIn = false;
                for (int i = 0; i < m_tempStuntTypes.Count; i++)
                {
                    if (row.StuntType[j] == m_tempStuntTypes[i].Type)
                    {
                        ifIn = true;
                        break;
                    }
                }
                if (!ifIn)
                {
                    EquipStuntType.RowData currType = GetEquipStuntTypeRow(row.StuntType[j]);
                    if (currType != null)
                        m_tempStuntTypes.Add(currType);
                }
            }
            m_tempTuple.Clear();
            // Each pool entry is a (buffId, buffLevel) pair; entries that match no gathered type
            // add nothing, so the result can be shorter than the pool.
            for (int i = 0; i < row.StuntPool.count; i++)
            {
                AddTempPriorityLevel(row.StuntPool[i, 0],row.StuntPool[i, 1]);
            }
            return m_tempTuple;
        }
        void AddTempPriorityLevel(uint buffId, uint buffLevel)
        {
            EquipStuntType.RowData stuntsRowData;
            for (int i = 0; i < m_tempStuntTypes.Count; i++)
            {
                stuntsRowData = m_tempStuntTypes[i];
                for (int j = 0; j < stuntsRowData.Priority.count; j++)
                {
                    if (stuntsRowData.Priority[j, 0] == buffId && stuntsRowData.Priority[j, 1] == buffLevel)
                    {
                        // Records the first match only, as (type, index of the matching priority
                        // row), checking types in the order they were gathered.
                        m_tempTuple.Add(new XTuple<uint, uint>(stuntsRowData.Type, (uint)j));
                        return;
                    }
                }
            }
        }

        XTuple<uint, uint> GetPriorityLevel(uint type,uint buffId, uint buffLevel)
        {
            EquipStuntType.RowData stuntsRowData = GetEquipStuntTypeRow(type);
            if (stuntsRowData != null && stuntsRowData.Priority.count > 0)
            {
                for (int i = 0; i < stuntsRowData.Priority.count; i++)
                {
                    if (stuntsRowData.Priority[i, 0] == buffId && stuntsRowData.Priority[i, 1] == buffLevel)
                    {
                        return new XTuple<uint, uint>(type, (uint)i);
                    }
                }
            }
            // When no row matches, the miss is logged and index 0 is returned with the type that
            // was passed in.
            XSingleton<XDebug>.singleton.AddErrorLog(string.Format("not find in equipStuntTypeTab type = {0}, buffId = {1},buffLevel = {2}", type, buffId, buffLevel));
            return new XTuple<uint, uint>(type, 0);
        }
        XTuple<uint, uint> GetPriorityLevel(uint buffId, uint buffLevel)
        {
            // Scans every type row in table order and returns the first (Type, index) whose
            // priority entry matches both buffId and buffLevel.
            for (int i = 0; i < m_equipStuntTypeTab.Table.Length; i++)
            {
                EquipStuntType.RowData stuntRow = m_equipStuntTypeTab.Table[i];
                if (stuntRow.Priority.count == 0)
                    continue;
                for (int j = 0; j < stuntRow.Priority.count; j++)
                {
                    if (stuntRow.Priority[j, 0] == buffId && stuntRow.Priority[j, 1] == buffLevel)
                    {
                        return new XTuple<uint, uint>(stuntRow.Type, (uint)j);
                    }
                }
            }
            XSingleton<XDebug>.singleton.AddErrorLog(string.Format("not find in equipStuntTypeTab  buffid = {0},buffLevel = {1}",buffId,  buffLevel));
            // The (0,0) result tells callers that no match was found; they drop tuples whose type
            // is 0.
            return new XTuple<uint, uint>(0, 0);
        }
        #endregion
    }
}
