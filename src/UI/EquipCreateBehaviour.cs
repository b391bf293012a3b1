using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class EquipCreateBehaviour : DlgBehaviourBase
	{
		// The frame that holds the dialog's pages.
		public Transform m_Pages;

		private void Awake()
		{
			this.m_Pages = base.transform.Find("Bg/Pages");
		}
	}
}
