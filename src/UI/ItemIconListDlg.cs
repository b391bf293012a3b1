using System.Collections.Generic;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// A small list of items with their counts, shown by the widget that was pressed.
	/// </summary>
	internal class ItemIconListDlg : DlgBase<ItemIconListDlg, ItemIconListDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Common/ItemIconListDlg";
			}
		}

		// Item i is shown with count i. No caller shows what the flag selects; nothing here
		// depends on it.
		public void Show(List<uint> items, List<uint> nums, bool flag)
		{
			this.SetVisible(true, true);
			base.uiBehaviour.m_ItemPool.ReturnAll(false);
			for (int i = 0; i < items.Count; i++)
			{
				GameObject item = base.uiBehaviour.m_ItemPool.FetchGameObject(false);
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(item, (int)items[i], (int)nums[i], true);
			}
		}

		public void SetGlobalPosition(Vector3 position)
		{
			base.uiBehaviour.m_Bg.position = position;
		}
	}
}
