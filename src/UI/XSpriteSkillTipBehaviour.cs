/*
 * Finds a sprite skill tip's icon sprite and name label under Bg when the object wakes.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XSpriteSkillTipBehaviour : DlgBehaviourBase
	{
		public IXUISprite m_Icon;

		public IXUILabel m_Name;

		private void Awake()
		{
			this.m_Icon = (base.transform.Find("Bg/Icon").GetComponent("XUISprite") as IXUISprite);
			this.m_Name = (base.transform.Find("Bg/Name").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
