using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XMainInterfaceBehaviour : DlgBehaviourBase
	{
		public Transform m_H5Buttons;

		private void Awake()
		{
			this.m_H5Buttons = base.transform.Find("H5Buttons");
		}
	}
}
