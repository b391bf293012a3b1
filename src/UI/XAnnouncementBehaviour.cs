/*
 * Behaviour that finds the Content label under Bg when it wakes.
 */
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	internal class XAnnouncementBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Content;

		private void Awake()
		{
			this.m_Content = (base.transform.Find("Bg/Content").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
