/*
 * Dialog behaviour that finds the learn-skill button child on Awake and keeps it as a button
 * interface.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XSkillTreeBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_LearnSkillButton;

		private void Awake()
		{
			this.m_LearnSkillButton = (base.transform.Find("LearnSkillButton").GetComponent("XUIButton") as IXUIButton);
		}
	}
}
