using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCommonHelpTipBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Content;

		private void Awake()
		{
			this.m_Content = (base.transform.Find("Bg/Content").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
