/*
 * Finds the password panel, and the Verified sprite inside it, when the object wakes. Both are
 * kept for the options dialog.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XOptionsBehaviour : DlgBehaviourBase
	{
		public Transform m_PasswordPanel;

		public IXUISprite m_PasswordVerified;

		private void Awake()
		{
			this.m_PasswordPanel = base.transform.Find("PasswordPanel");
			this.m_PasswordVerified = (base.transform.Find("PasswordPanel/Verified").GetComponent("XUISprite") as IXUISprite);
		}
	}
}
