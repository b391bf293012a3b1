/*
 * Dialog behaviour that finds the Bg/Homepage child in Unity's Awake and keeps it in m_Homepage.
 */
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class PersonalCareerBehaviour : DlgBehaviourBase
	{
		public Transform m_Homepage;

		private void Awake()
		{
			this.m_Homepage = base.transform.Find("Bg/Homepage");
		}
	}
}
