/*
 * Holds the machine skill preview's widgets, found by path when the object wakes. They are a Block
 * sprite kept as Close, and labels for the skill's name, type, attribute, cooldown and level tip.
 * Under Bg/Detail sit a scroll view and its three description labels: the full text, the current
 * level and the next level.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class XMachineSkillPreviewBehavior : DlgBehaviourBase
	{
		public IXUISprite Close;

		public IXUILabel m_SkillName_L;

		public IXUILabel m_SkillType_L;

		public IXUILabel m_SkillAttrText;

		public IXUILabel m_SkillCDText;

		public IXUILabel m_SkillDetail_L;

		public IXUILabel m_SkillCurrDesc;

		public IXUILabel m_SkillNextDesc;

		public IXUILabel m_MechaLevelTip;

		public IXUIScrollView m_SkillDetailScrollView;

		private void Awake()
		{
			// Close is bound to the Block sprite, not to a button, so it takes a sprite click
			// handler rather than a button one.
			this.Close = (base.transform.Find("Block").GetComponent("XUISprite") as IXUISprite);
			this.m_SkillName_L = (base.transform.Find("Bg/SkillName").GetComponent("XUILabel") as IXUILabel);
			this.m_SkillType_L = (base.transform.Find("Bg/SkillType").GetComponent("XUILabel") as IXUILabel);
			this.m_SkillAttrText = (base.transform.Find("Bg/SkillAttr").GetComponent("XUILabel") as IXUILabel);
			this.m_SkillCDText = (base.transform.Find("Bg/SkillCD").GetComponent("XUILabel") as IXUILabel);
			// The scroll view is found before the three description labels, which are its children
			// under Bg/Detail.
			this.m_SkillDetailScrollView = (base.transform.Find("Bg/Detail").GetComponent("XUIScrollView") as IXUIScrollView);
			this.m_SkillDetail_L = (base.transform.Find("Bg/Detail/Desc").GetComponent("XUILabel") as IXUILabel);
			this.m_SkillCurrDesc = (base.transform.Find("Bg/Detail/CurrDesc").GetComponent("XUILabel") as IXUILabel);
			this.m_SkillNextDesc = (base.transform.Find("Bg/Detail/NextDesc").GetComponent("XUILabel") as IXUILabel);
			this.m_MechaLevelTip = (base.transform.Find("Bg/MechaLevelTip").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
