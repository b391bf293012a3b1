/*
 * Behaviour of the chat dialog that, on waking, finds the world-speak times label, the friend
 * count label and the friend chat object. It also finds the red-point sprites on the friend and
 * mail tabs.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XChatBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_WorldSpeakTimes;

		public IXUILabel m_FriendNum;

		public GameObject m_FriendChat;

		public IXUISprite m_FriendTabRed;

		public IXUISprite m_MailRedPoint;

		private void Awake()
		{
			this.m_WorldSpeakTimes = (base.transform.Find("WorldSpeakTimes").GetComponent("XUILabel") as IXUILabel);
			this.m_FriendNum = (base.transform.Find("Friends/FriendNum").GetComponent("XUILabel") as IXUILabel);
			this.m_FriendChat = base.transform.Find("Friends/FriendChat").gameObject;
			this.m_FriendTabRed = (base.transform.Find("Tabs/Friend/RedPoint").GetComponent("XUISprite") as IXUISprite);
			this.m_MailRedPoint = (base.transform.Find("Tabs/Mail/RedPoint").GetComponent("XUISprite") as IXUISprite);
		}
	}
}
