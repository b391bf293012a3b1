/*
 * Finds the ShareNotice label under the dialog's root when the object wakes, and keeps it for the
 * friends dialog.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XFriendsBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_ShareNotice;

		private void Awake()
		{
			this.m_ShareNotice = (base.transform.Find("ShareNotice").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
