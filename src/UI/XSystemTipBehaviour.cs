/*
 * Finds the system tip's single Text label when the object wakes.
 */
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	internal class XSystemTipBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Text;

		private void Awake()
		{
			this.m_Text = (base.transform.Find("Text").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
