/*
 * Collects the attribute entries of one slot. Each Add call wraps a random or forge table row in
 * an EquipAttrData. If an entry already matches the row's AttrID, the new data replaces it.
 * Otherwise the new data is appended. Add therefore keeps at most one entry per attribute id.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
    internal class EquipSlotAttrData
    {
        private uint m_slot;
        private List<EquipAttrData> m_attrDataList;
        public uint Slot
        {
            get { return this.m_slot; }
        }
        public List<EquipAttrData> AttrDataList
        {
            get { return this.m_attrDataList; }
        }
        public EquipSlotAttrData(uint slot)
        {
            this.m_slot = slot;
            this.m_attrDataList = new List<EquipAttrData>();
        }

        public void Add(XUtliPoolLib.RandomAttributes.RowData row)
        {
            EquipAttrData data = new EquipAttrData(row);
            int index;
            // A later row with the same attribute id overwrites the earlier entry in place and
            // keeps its position, so the list order follows the first time each id appears.
            if (FindIndex(row.AttrID, out index))
            {
                m_attrDataList[index] = data;
            }
            else
            {
                m_attrDataList.Add(data);
            }
        }

        public void Add(XUtliPoolLib.ForgeAttributes.RowData row)
        {
            EquipAttrData data = new EquipAttrData(row);
            int index;
            if (FindIndex(row.AttrID, out index))
            {
                m_attrDataList[index] = data;
            }
            else
            {
                m_attrDataList.Add(data);
            }
        }
        /// <summary>
        /// This is a linear search that returns the first entry with that id, or null if there is
        /// none.
        /// </summary>
        public EquipAttrData GetAttrData(uint attrId)
        {
            for (int i = 0; i < m_attrDataList.Count; i++)
            {
                if (m_attrDataList[i].AttrId == attrId)
                {
                    return m_attrDataList[i];
                }
            }
            return null;
        }

        private bool FindIndex(uint attrId, out int index)
        {
            for (int i = 0; i < m_attrDataList.Count; i++)
            {
                if (m_attrDataList[i].AttrId == attrId)
                {
                    index = i;
                    return true;
                }
            }
            // Index is set to 0 only because an out parameter must be assigned. Callers must check
            // the return value, since 0 is also a valid position.
            index = 0;
            return false;
        }
    }
}
