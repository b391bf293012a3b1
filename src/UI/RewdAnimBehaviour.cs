/*
 * Behaviour of a reward dialog that finds its title label and close button, and sets up an item
 * pool from the ItemTpl template under Bg/Items, passing 4 to SetupPool.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class RewdAnimBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Title;

		public IXUIButton m_Close;

		public XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private void Awake()
		{
			this.m_Title = (base.transform.Find("Bg/Title").GetComponent("XUILabel") as IXUILabel);
			this.m_Close = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			GameObject tpl = base.transform.Find("Bg/Items/ItemTpl").gameObject;
			this.m_ItemPool.SetupPool(tpl.transform.parent.gameObject, tpl, 4u, false);
		}
	}
}
