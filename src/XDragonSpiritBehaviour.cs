/*
 * Binds the dragon spirit view's widgets when Unity calls Awake. Buttons, labels and the avatar
 * snapshot are found by fixed paths under Bg. Five pools are bound to their containers and
 * templates for avatars, total and single attributes, skills and cost items. Each path must exist
 * in the prefab, or the chained call on Find's null result throws.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonSpiritBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_closedBtn;

		public IXUIButton m_helpBtn;

		public IXUIButton m_levelUpBtn;

		public IXUIButton m_activeBtn;

		public IXUIButton m_usedBtn;

		public IXUISprite m_dragSpr;

		public IUIDummy m_snapshot;

		public IXUILabel m_sayLab;

		public IXUILabel m_bossNameLab;

		public IXUILabel m_levelLab;

		public GameObject m_activeRedPointGo;

		public GameObject m_levelUpRedPointGo;

		public GameObject m_maxLevelGo;

		public GameObject m_needItemParentGo;

		public IXUIScrollView m_skillScrollView;

		public XUIPool m_avatraItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_totalAttrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_singleAttrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_skillItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_costItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private void Awake()
		{
			this.m_closedBtn = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			this.m_helpBtn = (base.transform.Find("Bg/Help").GetComponent("XUIButton") as IXUIButton);
			this.m_levelUpBtn = (base.transform.Find("Bg/Right/LevelUpBtn").GetComponent("XUIButton") as IXUIButton);
			// Each red point is a child of its button, found by the button path plus RedPoint.
			this.m_levelUpRedPointGo = base.transform.Find("Bg/Right/LevelUpBtn/RedPoint").gameObject;
			this.m_activeBtn = (base.transform.Find("Bg/Right/ActiveBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_activeRedPointGo = base.transform.Find("Bg/Right/ActiveBtn/RedPoint").gameObject;
			this.m_usedBtn = (base.transform.Find("Bg/Right/UsedBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_dragSpr = (base.transform.Find("Bg/Avatar").GetComponent("XUISprite") as IXUISprite);
			this.m_snapshot = (base.transform.Find("Bg/Avatar/Snapshot").GetComponent("UIDummy") as IUIDummy);
			this.m_sayLab = (base.transform.Find("Bg/Avatar/Say").GetComponent("XUILabel") as IXUILabel);
			this.m_bossNameLab = (base.transform.Find("Bg/Avatar/Name").GetComponent("XUILabel") as IXUILabel);
			this.m_levelLab = (base.transform.Find("Bg/Right/Level").GetComponent("XUILabel") as IXUILabel);
			this.m_maxLevelGo = base.transform.Find("Bg/Right/MaxLevel").gameObject;
			this.m_needItemParentGo = base.transform.Find("Bg/Right/NeedItems").gameObject;
			// The skills pool is bound under Skills/List, inside this scroll view.
			this.m_skillScrollView = (base.transform.Find("Bg/Right/Skills").GetComponent("XUIScrollView") as IXUIScrollView);
			Transform avatars = base.transform.Find("Bg/Avatars");
			this.m_avatraItemPool.SetupPool(avatars.gameObject, avatars.Find("AvatarTpl").gameObject, 4u, false);
			Transform totalAttrs = base.transform.Find("Bg/TotalAttrs");
			this.m_totalAttrPool.SetupPool(totalAttrs.gameObject, totalAttrs.Find("AttrTpl").gameObject, 4u, false);
			Transform singleAttrs = base.transform.Find("Bg/Right/Attrs");
			this.m_singleAttrPool.SetupPool(singleAttrs.gameObject, singleAttrs.Find("AttrTpl").gameObject, 4u, false);
			Transform skills = base.transform.Find("Bg/Right/Skills/List");
			this.m_skillItemPool.SetupPool(skills.gameObject, skills.Find("SkillItemTpl").gameObject, 4u, false);
			// Uses m_needItemParentGo as the container, so it must stay after that field is set;
			// moved earlier, it would be passed null.
			this.m_costItemPool.SetupPool(this.m_needItemParentGo, this.m_needItemParentGo.transform.Find("ItemTpl").gameObject, 2u, false);
		}
	}
}
