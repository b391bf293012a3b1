/*
 * Fills the inherited m_attrDic for one equipment id from the forge attribute table. Each row
 * whose EquipID matches is added to that id's EquipSlotAttrDatas, which is created on the first
 * match.
 */
using XUtliPoolLib;

namespace XMainClient
{
    internal class ForgeAttrDataMgr : EquipAttrDataMgr
    {
        ForgeAttributes m_forgeTab;
        public ForgeAttrDataMgr(ForgeAttributes table)
        {
            this.m_forgeTab = table;
        }

        protected override void SetAttrByItemId(uint itemId)
        {
            // Without a table nothing is added and the dictionary is left unchanged.
            if (m_forgeTab == null)
                return;
            // The whole table is scanned on every call, so the cost grows with the table size even
            // when few rows match.
            for (int i = 0; i < m_forgeTab.Table.Length; i++)
            {
                XUtliPoolLib.ForgeAttributes.RowData row = m_forgeTab.Table[i];
                if (row.EquipID == itemId)
                {
                    // The entry is created by the first matching row, and later matching rows are
                    // added to it.
                    if (!m_attrDic.ContainsKey(row.EquipID))
                    {
                        EquipSlotAttrDatas newDatas = new EquipSlotAttrDatas(row.EquipID);
                        newDatas.Add(row);
                        m_attrDic.Add(row.EquipID, newDatas);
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
