/*
 * Behaviour of a character menu that, on waking, finds a blocked sign sprite and the block and
 * unblock buttons, all direct children of its root.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XCharacterCommonMenuBehaviour : DlgBehaviourBase
	{
		public IXUISprite m_BlockedSign;

		public IXUIButton m_BlockBtn;

		public IXUIButton m_UnblockBtn;

		private void Awake()
		{
			this.m_BlockedSign = (base.transform.Find("Blocked").GetComponent("XUISprite") as IXUISprite);
			this.m_BlockBtn = (base.transform.Find("Block").GetComponent("XUIButton") as IXUIButton);
			this.m_UnblockBtn = (base.transform.Find("Unblock").GetComponent("XUIButton") as IXUIButton);
		}
	}
}
