/*
 * Battle main dialog behaviour that, on waking, finds its skill, team monitor, Moba and GVG rank
 * panels by child name; a child missing from the prefab leaves its field null.
 */
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class BattleMainBehaviour : DlgBehaviourBase
	{
		public Transform m_SkillPanel;

		public Transform m_TeamMonitorPanel;

		public Transform m_MobaPanel;

		public Transform m_GVGRankPanel;

		private void Awake()
		{
			this.m_SkillPanel = base.transform.Find("SkillPanel");
			this.m_TeamMonitorPanel = base.transform.Find("TeamMonitor");
			this.m_MobaPanel = base.transform.Find("Moba");
			this.m_GVGRankPanel = base.transform.Find("GVGRank");
		}
	}
}
