using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// The attributes an equipment's table rows give, by the equipment's item id.
	/// </summary>
	internal abstract class EquipAttrDataMgr
	{
		protected Dictionary<uint, EquipSlotAttrDatas> m_attrDic = new Dictionary<uint, EquipSlotAttrDatas>();

		protected abstract void SetAttrByItemId(uint itemId);
	}
}
