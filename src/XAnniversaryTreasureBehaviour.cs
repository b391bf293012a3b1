/*
 * Binds the treasure dialog's widgets once, in Awake, by finding child transforms under "Bg" and
 * casting their UI components to the library interfaces. The public fields are filled here and
 * read by the owning dialog, so Awake must have run before any of them are used. Two object pools
 * are set up from templates in the prefab: one for item tiles under Bg/Items and one for reward
 * stars on the star bar. The rank title and the empty-rank placeholder start hidden.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XAnniversaryTreasureBehaviour : DlgBehaviourBase
	{			
		/// <summary>
		/// Both pools are built at field initialisation from the XGameUI singleton's uiTool, so
		/// that singleton must exist before this component is created.
		/// </summary>
		public XUIPool m_ItemPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		public XUIPool m_StarPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		public Transform m_ItemPanel;
		public IXUISprite m_Tips;
		public IXUILabel m_TimeTips;
		public IXUISprite m_Close;
		public Transform m_RankPanel;
		public IXUIButton m_BtnOpenOne;
		public IXUIButton m_BtnOpenFive;
		public IXUIScrollView m_RecordScrollView;
		public IXUIScrollView m_RankScrollView;
		public IXUIWrapContent m_RecordWrapContent;
		public IXUIWrapContent m_RankWrapContent;
		public Transform m_MyRankPanel;
		public GameObject m_RankTitle;
		public GameObject m_RankEmpty;

		public IXUICheckBox m_Tab1;
		public IXUICheckBox m_Tab2;
		public IXUICheckBox m_Tab3;
		public IXUICheckBox m_Tab4;

		public Transform m_StarBarPanel;

		public IXUIProgress m_NumProgress;
		public IXUILabel m_NowNumLabel;
		public Transform m_StarTpl;

		public Transform m_canvas;

		public IXUILabel m_ResetTimeLabel;

		public IXUILabel m_OneLabel;
		public IXUILabel m_FiveLabel;

		private void Awake()
		{
			// m_canvas is the "Bg" root that every other lookup in this method sits under.
			m_canvas = this.gameObject.transform.Find("Bg");


			// ItemTpl is the template and its parent, Bg/Items, is the pool's parent object; 10u
			// is the count passed to SetupPool.
			Transform transform = base.transform.Find("Bg/Items/ItemTpl");
			this.m_ItemPool.SetupPool(transform.parent.gameObject, transform.gameObject, 10u, false);
			this.m_ItemPanel = base.transform.Find("Bg/Items");

			// Components are fetched by type-name string and cast with "as", so a missing
			// component leaves the field null instead of throwing here.
			m_Tips = base.transform.Find("Bg/Help").GetComponent("XUISprite") as IXUISprite;
			m_Close = base.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;

			m_RankPanel = base.transform.Find("Bg/Rank");
			// Most widgets, including both open buttons and both scroll views, live under the Rank
			// panel, so they are found relative to m_RankPanel.
			m_TimeTips = m_RankPanel.Find("TipTime").GetComponent("XUILabel") as IXUILabel;
			m_ResetTimeLabel = m_RankPanel.Find("ResetTime").GetComponent("XUILabel") as IXUILabel;
			m_BtnOpenOne = m_RankPanel.Find("OpenBtn1").GetComponent("XUIButton") as IXUIButton;
			m_BtnOpenFive = m_RankPanel.Find("OpenBtn5").GetComponent("XUIButton") as IXUIButton;
			// The labels on the two open buttons are their "T" children.
			m_OneLabel = m_RankPanel.Find("OpenBtn1/T").GetComponent("XUILabel") as IXUILabel;
			m_FiveLabel = m_RankPanel.Find("OpenBtn5/T").GetComponent("XUILabel") as IXUILabel;


			// ScrollView1 pairs with the record wrap content and ScrollView2 with the rank wrap
			// content; each WrapContent is a child of its own scroll view.
			m_RecordScrollView = m_RankPanel.Find("ScrollView1").GetComponent("XUIScrollView") as IXUIScrollView;
			m_RankScrollView = m_RankPanel.Find("ScrollView2").GetComponent("XUIScrollView") as IXUIScrollView;
			m_RecordWrapContent = m_RankPanel.Find("ScrollView1/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;
			m_RankWrapContent = m_RankPanel.Find("ScrollView2/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent;

			m_Tab1 = m_RankPanel.Find("TabTpl/Toggle1").GetComponent("XUICheckBox") as IXUICheckBox;
			m_Tab2 = m_RankPanel.Find("TabTpl/Toggle2").GetComponent("XUICheckBox") as IXUICheckBox;
			m_Tab3 = m_RankPanel.Find("TabTpl/Toggle3").GetComponent("XUICheckBox") as IXUICheckBox;
			m_Tab4 = m_RankPanel.Find("TabTpl/Toggle4").GetComponent("XUICheckBox") as IXUICheckBox;

			m_RankTitle = m_RankPanel.Find("Titles").gameObject;
			m_RankEmpty = m_RankPanel.Find("EmptyRank").gameObject;

			m_MyRankPanel = m_RankPanel.Find("MyRankTpl");
			m_RankTitle.SetActive(false);
			m_RankEmpty.SetActive(false);

			m_StarBarPanel = base.transform.Find("Bg/StarBar");
			// The progress component sits on the StarBar transform itself, not on a child.
			m_NumProgress = m_StarBarPanel.GetComponent("XUIProgress") as IXUIProgress;
			m_NowNumLabel = m_StarBarPanel.Find("NowNum").GetComponent("XUILabel") as IXUILabel;
			// m_StarTpl and the star pool template are the same Reward transform, and the pool is
			// set up with a count of 3u.
			Transform reward = m_StarBarPanel.Find("Reward");
			m_StarTpl = m_StarBarPanel.Find("Reward");
			this.m_StarPool.SetupPool(reward.parent.gameObject, reward.gameObject, 3u, false);
		}
	}
}
