/*
 * Binds the top rune view's widgets from its prefab when Unity calls Awake. Each field is found by
 * a path under Bg, and each XUIPool gets the container and template it clones items from. The
 * detail block shows first, while the pass-rank and first-pass panels start hidden. Every path
 * must exist: Find returns null for a missing child, and the chained GetComponent or gameObject
 * call then throws.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonNestTopRuneBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_Close;

		public IXUIButton m_EnterBtn;

		public IXUISprite m_DonateBtn;

		public IXUISprite m_RankBtn;

		public IXUISprite ClosePassRankBtn;

		public IXUISprite FirstPassBtn;

		public IXUISprite CloseFirstPassBtn;

		public IXUISprite leftSpr;

		public IXUISprite rightSpr;

		public IXUISprite helpMain;

		public IXUISprite helpP;

		public IXUILabel m_Title;

		public IXUILabel m_SugPPT;

		public IXUILabel m_MyPPT;

		public IXUILabel m_SugAttr;

		public IXUILabel m_SugMember;

		public IXUILabel m_NestName;

		public IXUILabel m_CurDNStrengthLb;

		public IXUILabel m_weakLb;

		public IXUISprite ProgressBarBg;

		public IXUISprite ProgressBar1;

		public IXUILabel m_DonateCostLb;

		public IXUISprite m_DonateCostIcon;

		public GameObject weakBtnRedPoint;

		public IUIDummy m_BossPostion;

		public GameObject PassRankObj;

		public GameObject RankEmptyTips;

		public IXUIScrollView PanelScrollview;

		public GameObject FirstPassObj;

		public IXUILabel emptyLb;

		public IXUILabel firstPassTeamTitleLb;

		public GameObject m_fourPos;

		public GameObject m_sixPos;

		/// <summary>
		/// Awake fills this with FourPos children named "0" to "3", so index i is the slot named i;
		/// m_sixList works the same way with SixPos "0" to "5".
		/// </summary>
		public List<GameObject> m_fourList = new List<GameObject>();

		public List<GameObject> m_sixList = new List<GameObject>();

		/// <summary>
		/// Sized by FirstPassDocument.MaxAvata; Awake leaves the elements null.
		/// </summary>
		public IUIDummy[] m_Snapshots = new IUIDummy[FirstPassDocument.MaxAvata];

		public XDummy[] m_dummys = new XDummy[FirstPassDocument.MaxAvata];

		/// <summary>
		/// Awake binds each pool: tabs under Bg/Tabs from TabTpl, items under Bg/Detail/Items from
		/// ItemTpl, rank rows under PassRank Panel/List from RankTpl, and avatars under FirstPass
		/// from AvatarTpl.
		/// </summary>
		public XUIPool m_TabTplPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_ItemTplPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_itemRankPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private void Awake()
		{
			// GetComponent by type name returns a Component, and the as cast yields null rather
			// than throwing when it doesn't implement the interface.
			this.m_Close = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			this.m_Title = (base.transform.Find("Bg/Title").GetComponent("XUILabel") as IXUILabel);
			this.helpMain = (base.transform.Find("Bg/Help").GetComponent("XUISprite") as IXUISprite);
			// Later paths are relative to the group transforms fetched here, so moving a group in
			// the prefab changes a single path.
			Transform tabs = base.transform.Find("Bg/Tabs");
			this.m_TabTplPool.SetupPool(tabs.gameObject, tabs.Find("TabTpl").gameObject, 4u, false);
			Transform detail = base.transform.Find("Bg/Detail");
			this.m_NestName = (detail.Find("NestName").GetComponent("XUILabel") as IXUILabel);
			this.m_SugPPT = (detail.Find("SugPPT").GetComponent("XUILabel") as IXUILabel);
			this.m_MyPPT = (detail.Find("MyPPT").GetComponent("XUILabel") as IXUILabel);
			this.m_SugAttr = (detail.Find("SugAttr").GetComponent("XUILabel") as IXUILabel);
			this.m_SugMember = (detail.Find("SugMember").GetComponent("XUILabel") as IXUILabel);
			this.m_EnterBtn = (detail.Find("EnterBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_RankBtn = (detail.Find("RankBtn").GetComponent("XUISprite") as IXUISprite);
			this.FirstPassBtn = (detail.Find("FirstPassBtn").GetComponent("XUISprite") as IXUISprite);
			this.m_BossPostion = (detail.Find("BossSnapshot").GetComponent("UIDummy") as IUIDummy);
			Transform items = detail.Find("Items");
			this.m_ItemTplPool.SetupPool(items.gameObject, items.Find("ItemTpl").gameObject, 4u, false);
			Transform weak = detail.Find("Weak");
			this.m_CurDNStrengthLb = (weak.Find("Strength").GetComponent("XUILabel") as IXUILabel);
			this.m_weakLb = (weak.Find("Progress").GetComponent("XUILabel") as IXUILabel);
			this.ProgressBarBg = (weak.Find("ProgressBg").GetComponent("XUISprite") as IXUISprite);
			this.ProgressBar1 = (weak.Find("ProgressBg/Bar").GetComponent("XUISprite") as IXUISprite);
			this.helpP = (weak.Find("Help").GetComponent("XUISprite") as IXUISprite);
			this.m_DonateBtn = (weak.Find("DonateBtn").GetComponent("XUISprite") as IXUISprite);
			// The red point is found under DonateBtn, so it sits inside the button's hierarchy.
			this.weakBtnRedPoint = weak.Find("DonateBtn/RedPoint").gameObject;
			this.m_DonateCostLb = (weak.Find("DonateBtn/Cost").GetComponent("XUILabel") as IXUILabel);
			this.m_DonateCostIcon = (weak.Find("DonateBtn/CostIcon").GetComponent("XUISprite") as IXUISprite);
			this.PassRankObj = base.transform.Find("Bg/PassRank").gameObject;
			this.ClosePassRankBtn = (this.PassRankObj.transform.Find("Close").GetComponent("XUISprite") as IXUISprite);
			this.RankEmptyTips = this.PassRankObj.transform.Find("Empty").gameObject;
			// Rank rows are cloned under Panel/List inside this scroll view.
			this.PanelScrollview = (this.PassRankObj.transform.Find("Panel").GetComponent("XUIScrollView") as IXUIScrollView);
			Transform ranks = this.PassRankObj.transform.Find("Panel/List");
			this.m_itemRankPool.SetupPool(ranks.gameObject, ranks.Find("RankTpl").gameObject, 4u, false);
			this.FirstPassObj = base.transform.Find("Bg/FirstPass").gameObject;
			Transform firstPass = this.FirstPassObj.transform;
			this.CloseFirstPassBtn = (firstPass.Find("Close").GetComponent("XUISprite") as IXUISprite);
			this.leftSpr = (firstPass.Find("Left").GetComponent("XUISprite") as IXUISprite);
			this.rightSpr = (firstPass.Find("Right").GetComponent("XUISprite") as IXUISprite);
			this.emptyLb = (firstPass.Find("Empty").GetComponent("XUILabel") as IXUILabel);
			this.firstPassTeamTitleLb = (firstPass.Find("Title").GetComponent("XUILabel") as IXUILabel);
			this.m_fourPos = firstPass.Find("FourPos").gameObject;
			this.m_sixPos = firstPass.Find("SixPos").gameObject;
			// The bounds 4 and 6 must match the child counts of FourPos and SixPos; a missing
			// child name throws at the gameObject access.
			for (int i = 0; i < 4; i++)
			{
				// The lists are appended to, so they are right only because Unity runs Awake once
				// per instance.
				this.m_fourList.Add(this.m_fourPos.transform.Find(i.ToString()).gameObject);
			}
			for (int i = 0; i < 6; i++)
			{
				this.m_sixList.Add(this.m_sixPos.transform.Find(i.ToString()).gameObject);
			}
			this.m_ItemPool.SetupPool(firstPass.gameObject, firstPass.Find("AvatarTpl").gameObject, 4u, false);
			// Both overlay panels start hidden, so the dialog opens on the detail view alone.
			this.PassRankObj.SetActive(false);
			this.FirstPassObj.SetActive(false);
		}
	}
}
