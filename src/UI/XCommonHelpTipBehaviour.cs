using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCommonHelpTipBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Title;

		public IXUILabel m_Text;

		private void Awake()
		{
			this.m_Title = (base.transform.Find("Title").GetComponent("XUILabel") as IXUILabel);
			this.m_Text = (base.transform.Find("Text").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
