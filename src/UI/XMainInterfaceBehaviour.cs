using System.Collections.Generic;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XMainInterfaceBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_PromotionBtn;

		private readonly Dictionary<XSysDefine, IXUIButton> m_H5Buttons = new Dictionary<XSysDefine, IXUIButton>();

		private void Awake()
		{
			this.m_PromotionBtn = (base.transform.Find("Promotion").GetComponent("XUIButton") as IXUIButton);
		}

		// The button of a system on the main screen's activity bar; its ID is the system.
		public IXUIButton GetH5Button(XSysDefine sys)
		{
			IXUIButton button;
			if (!this.m_H5Buttons.TryGetValue(sys, out button))
			{
				button = (base.transform.Find("H5/" + sys.ToString()).GetComponent("XUIButton") as IXUIButton);
				button.ID = (ulong)((long)sys);
				this.m_H5Buttons[sys] = button;
			}
			return button;
		}
	}
}
