/*
 * Behaviour that finds the Count label under Bg when it wakes.
 */
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	internal class GuildCollectRewardBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Count;

		private void Awake()
		{
			this.m_Count = (base.transform.Find("Bg/Count").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
