/*
 * Behaviour that finds Bg and sets up a pool of item icons cloned from the ItemTpl template under
 * its parent Items, passing 5 to SetupPool.
 */
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class ItemIconListDlgBehaviour : DlgBehaviourBase
	{
		public XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public Transform m_Bg;

		private void Awake()
		{
			this.m_Bg = base.transform.Find("Bg");
			Transform tpl = base.transform.Find("Bg/Items/ItemTpl");
			this.m_ItemPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 5u, false);
		}
	}
}
