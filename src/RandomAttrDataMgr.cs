/*
 * Fills the inherited m_attrDic for one equipment id from the random attribute table. Every row
 * with a matching EquipID goes into one EquipSlotAttrDatas under that id.
 */
using XUtliPoolLib;

namespace XMainClient
{
    internal class RandomAttrDataMgr : EquipAttrDataMgr
    {
        RandomAttributes m_randomTab;
        public RandomAttrDataMgr(RandomAttributes table)
        {
            this.m_randomTab = table;
        }

        protected override void SetAttrByItemId(uint itemId)
        {
            // A null table leaves m_attrDic untouched.
            if (m_randomTab == null)
                return;
            // Each call scans the whole table, and all matching rows are collected rather than
            // only the first.
            for (int i = 0; i < m_randomTab.Table.Length; i++)
            {
                XUtliPoolLib.RandomAttributes.RowData row = m_randomTab.Table[i];
                if (row.EquipID == itemId)
                {
                    // The first matching row creates and registers the entry, and the following
                    // matching rows are appended to it.
                    if (!m_attrDic.ContainsKey(row.EquipID))
                    {
                        EquipSlotAttrDatas newDatas = new EquipSlotAttrDatas(row.EquipID);
                        newDatas.Add(row);
                        m_attrDic.Add(row.EquipID , newDatas);
                    }
                    else
                    {
                        m_attrDic[row.EquipID].Add(row);
                    }
                }
            }
        }
    }
}
