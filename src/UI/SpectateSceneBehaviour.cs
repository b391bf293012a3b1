using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class SpectateSceneBehaviour : DlgBehaviourBase
	{
		public Transform m_SpectatePanel;

		private void Awake()
		{
			this.m_SpectatePanel = base.transform.Find("Spectate");
		}
	}
}
