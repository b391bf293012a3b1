/*
 * Behaviour that, on waking, finds the item slot, the name and access labels and the close button
 * under Bg; ItemAccessDlg writes these in ShowAccess and listens on the close button.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class ItemAccessDlgBehaviour : DlgBehaviourBase
	{
		public GameObject m_Item;

		public IXUILabel m_Name;

		public IXUILabel m_Access;

		public IXUIButton m_Close;

		private void Awake()
		{
			this.m_Item = base.transform.Find("Bg/Item").gameObject;
			this.m_Name = (base.transform.Find("Bg/Name").GetComponent("XUILabel") as IXUILabel);
			this.m_Access = (base.transform.Find("Bg/Access").GetComponent("XUILabel") as IXUILabel);
			this.m_Close = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
		}
	}
}
