/*
 * Binds the main screen's widgets when it wakes and hides the dragon soul bar straight away.
 * GetH5Button looks up a system's button on its first request, writes the system into the button's
 * ID and caches it. Later calls return the cached button without searching again.
 */
using System.Collections.Generic;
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

		public IXUIButton m_PromotionBtn;

		private readonly Dictionary<XSysDefine, IXUIButton> m_H5ButtonBySys = new Dictionary<XSysDefine, IXUIButton>();

		private void Awake()
		{
			this.m_H5Buttons = base.transform.Find("H5Buttons");
			this.m_DragonSoulBtn = (base.transform.Find("DragonSoulBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_DragonSoulBar = (base.transform.Find("DragonSoulBar").GetComponent("XUIProgress") as IXUIProgress);
			// The bar starts hidden, so whatever uses it has to show it.
			this.m_DragonSoulBar.SetVisible(false);
			this.m_PromotionBtn = (base.transform.Find("Promotion").GetComponent("XUIButton") as IXUIButton);
		}

		// The button of a system on the main screen's activity bar (named by the system under
		// H5Buttons); its ID is the system.
		public IXUIButton GetH5Button(XSysDefine sys)
		{
			IXUIButton button;
			if (!this.m_H5ButtonBySys.TryGetValue(sys, out button))
			{
				// The child's name must match the text that XSysDefine's ToString gives, so a
				// value named X is looked for at H5Buttons/X.
				button = (this.m_H5Buttons.Find(sys.ToString()).GetComponent("XUIButton") as IXUIButton);
				// Converts the enum through long so its value can be stored in the ulong ID.
				button.ID = (ulong)((long)sys);
				this.m_H5ButtonBySys[sys] = button;
			}
			return button;
		}
	}
}
