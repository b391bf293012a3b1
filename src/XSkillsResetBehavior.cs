/*
 * Dialog behaviour for the skills reset view that binds its widgets on Awake by child path and
 * component name, casting each one to its UI interface.
 */
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XSkillsResetBehavior : DlgBehaviourBase
	{
		public IXUISprite BlockBtn;

		public IXUIScrollView SkillsScrollView;

		public IXUIWrapContent SkillsWrapContent;

		public IXUIButton UseBtn;

		public IXUIButton LearnBtn;

		private void Awake()
		{
			// Paths and component names must match the prefab; a component of another type turns
			// into null through the as cast.
			this.BlockBtn = (base.transform.Find("Block").GetComponent("XUISprite") as IXUISprite);
			this.SkillsScrollView = (base.transform.Find("Bg/Skills").GetComponent("XUIScrollView") as IXUIScrollView);
			this.SkillsWrapContent = (base.transform.Find("Bg/Skills/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent);
			this.UseBtn = (base.transform.Find("Bg/Use").GetComponent("XUIButton") as IXUIButton);
			this.LearnBtn = (base.transform.Find("Bg/Learn").GetComponent("XUIButton") as IXUIButton);
		}
	}
}
