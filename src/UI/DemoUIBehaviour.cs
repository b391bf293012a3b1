/*
 * Behaviour that finds a child named Text when it wakes and keeps its label.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class DemoUIBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Text;

		private void Awake()
		{
			this.m_Text = (base.transform.Find("Text").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
