using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XMainInterfaceBehaviour : DlgBehaviourBase
	{
		public Transform m_H5Buttons;

		public IXUIButton m_DragonSoulBtn;

		public IXUIProgress m_DragonSoulBar;

		private void Awake()
		{
			this.m_H5Buttons = base.transform.Find("H5Buttons");
			this.m_DragonSoulBtn = (base.transform.Find("DragonSoulBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_DragonSoulBar = (base.transform.Find("DragonSoulBar").GetComponent("XUIProgress") as IXUIProgress);
			this.m_DragonSoulBar.SetVisible(false);
		}
	}
}
