/*
 * Holds the widget references of the monster pet dialog for MonsterPetView to read. Awake finds
 * each child by a fixed path under the dialog root. The group list, tab menu, tips panel, star
 * counter, and the bonus and reward buttons all sit under GroupInfo. The item list, reward, detail
 * and attribute frames are direct children that MonsterPetView hosts its sub panels in.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient
{
	internal class MonsterPetBehaviour : DlgBehaviourBase
	{
		public void Awake()
		{
			this.m_ItemListPanel = base.transform.Find("ItemListPanel");
			this.m_RewardFrame = base.transform.Find("PointRewardFrame");
			this.m_DetailFrame = base.transform.Find("Detail");
			this.m_AttrFrame = base.transform.Find("AttrFrame");
			this.m_CloseBtn = (base.transform.Find("Close").GetComponent("XUISprite") as IXUISprite);
			this.m_HelpBtn = (base.transform.Find("Help").GetComponent("XUISprite") as IXUISprite);
			Transform transform = base.transform.Find("GroupInfo");
			Transform transform2 = transform.Find("Menu/TabTpl");
			// The tab pool is built from Menu/TabTpl under that template's parent, with a count of
			// six passed to the pool.
			this.m_tabPool.SetupPool(transform2.parent.gameObject, transform2.gameObject, 6U, false);
			this.m_TipsBtn = (transform.Find("Process/Help").GetComponent("XUISprite") as IXUISprite);
			this.m_TipsPanelObj = transform.Find("Process/Panel").gameObject;
			this.m_TipsLabel = (transform.Find("Process/Panel/Content").GetComponent("XUILabel") as IXUILabel);
			this.m_StarNum = (transform.Find("MasterLevelInfo/StarCount").GetComponent("XUILabel") as IXUILabel);
			this.m_BonusBtn = (transform.Find("BtnAttrTotal").GetComponent("XUISprite") as IXUISprite);
			this.m_BtnRewardBtn = (transform.Find("BtnReward").GetComponent("XUISprite") as IXUISprite);
			// The red dot is a child of the reward button, so it moves and hides with the button.
			this.m_rewardRedp = (this.m_BtnRewardBtn.transform.Find("RedPoint").gameObject);
			// The wrap content recycles the group rows; MonsterPetView fills them through its item
			// update callback.
			this.WrapContent = (transform.Find("ItemList/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent);
			this.m_GroupListView = (transform.Find("ItemList").GetComponent("XUIScrollView") as IXUIScrollView);
		}

		public XUIPool petGroupPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool m_tabPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public IXUISprite m_CloseBtn;

		public IXUISprite m_HelpBtn;

		public IXUISprite m_BonusBtn;

		public IXUISprite m_TipsBtn;

		public IXUISprite m_BtnRewardBtn;

		public IXUIWrapContent WrapContent;

		public IXUIScrollView m_GroupListView;

		public GameObject m_TipsPanelObj;

		public IXUILabel m_TipsLabel;

		public IXUILabel m_StarNum;

		/// <summary>
		/// This frame is handed to the group content page that MonsterPetView creates at init.
		/// </summary>
		public Transform m_ItemListPanel;

		public Transform m_RewardFrame;

		public Transform m_DetailFrame;

		/// <summary>
		/// This frame hosts the attribute popup that the bonus button opens.
		/// </summary>
		public Transform m_AttrFrame;

		public GameObject m_rewardRedp;
	}
}
