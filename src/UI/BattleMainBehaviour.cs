using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class BattleMainBehaviour : DlgBehaviourBase
	{
		public Transform m_SkillPanel;

		private void Awake()
		{
			this.m_SkillPanel = base.transform.Find("SkillPanel");
		}
	}
}
