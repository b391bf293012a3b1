/*
 * Behaviour that finds the Explore button and its Time label when it wakes; the label is a child
 * of the button.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class GuildMineMainBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_ExploreTime;

		public IXUIButton m_ExploreBtn;

		private void Awake()
		{
			this.m_ExploreTime = (base.transform.Find("Explore/Time").GetComponent("XUILabel") as IXUILabel);
			this.m_ExploreBtn = (base.transform.Find("Explore").GetComponent("XUIButton") as IXUIButton);
		}
	}
}
