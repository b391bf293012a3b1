/*
 * Behaviour that finds the Spectate and TeamMonitor panels by child name when it wakes.
 */
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class SpectateSceneBehaviour : DlgBehaviourBase
	{
		public Transform m_SpectatePanel;

		public Transform m_TeamMonitorPanel;

		private void Awake()
		{
			this.m_SpectatePanel = base.transform.Find("Spectate");
			this.m_TeamMonitorPanel = base.transform.Find("TeamMonitor");
		}
	}
}
