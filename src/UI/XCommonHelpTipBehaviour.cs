using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCommonHelpTipBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Title;

		public IXUILabel m_Content;

		private void Awake()
		{
			this.m_Title = (base.transform.Find("Bg/Title").GetComponent("XUILabel") as IXUILabel);
			this.m_Content = (base.transform.Find("Bg/Content").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
