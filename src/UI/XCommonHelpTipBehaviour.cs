using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCommonHelpTipBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Content;

		public IXUISprite m_Close;

		private void Awake()
		{
			this.m_Content = (base.transform.Find("Bg/Content").GetComponent("XUILabel") as IXUILabel);
			this.m_Close = (base.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite);
		}
	}
}
