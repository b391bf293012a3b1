/*
 * Finds three labels when the object wakes: the range level under Bg, and the player's own call
 * number and call rank under Bg/Self. The owning dialog fills them.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCompetitionRangeListBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_RangeLevel;

		public IXUILabel m_SelfCallNumber;

		public IXUILabel m_SelfCallRank;

		private void Awake()
		{
			this.m_RangeLevel = (base.transform.Find("Bg/RangeLevel").GetComponent("XUILabel") as IXUILabel);
			this.m_SelfCallNumber = (base.transform.Find("Bg/Self/CallNumber").GetComponent("XUILabel") as IXUILabel);
			this.m_SelfCallRank = (base.transform.Find("Bg/Self/CallRank").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
