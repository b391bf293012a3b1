using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// One equipment's attribute rows, grouped by the slot each row is for.
	/// </summary>
	internal class EquipSlotAttrDatas
	{
		private uint m_itemId;

		private List<EquipSlotAttrData> m_slotDataList = new List<EquipSlotAttrData>();

		public EquipSlotAttrDatas(uint itemId)
		{
			this.m_itemId = itemId;
		}

		public void Add(RandomAttributes.RowData row)
		{
			this.GetSlotData(row.Slot).Add(row);
		}

		public void Add(ForgeAttributes.RowData row)
		{
			this.GetSlotData(row.Slot).Add(row);
		}

		// The slot's entry, made the first time a row names the slot.
		private EquipSlotAttrData GetSlotData(uint slot)
		{
			for (int i = 0; i < this.m_slotDataList.Count; i++)
			{
				if (this.m_slotDataList[i].Slot == slot)
				{
					return this.m_slotDataList[i];
				}
			}
			EquipSlotAttrData data = new EquipSlotAttrData(slot);
			this.m_slotDataList.Add(data);
			return data;
		}
	}
}
