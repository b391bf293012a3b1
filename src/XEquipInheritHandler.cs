/*
 * Builds the equipment inheritance panel: a two-level tab tree of inheritance groups on the left
 * and a scrolling list of inheritance entries on the right. The tab tree is rebuilt from
 * XEquipInheritDoc for the profession the doc currently holds, and the doc keeps a reference to
 * this handler so it can call UpdateUI or FillItemType. Clicking a second-level tab runs
 * RegisterToggleClick, which decodes the tab's ID back into a group and suit, stores the suit,
 * loads its entry list into m_itemData and resizes the wrap content. The wrap content then asks
 * RankWrapItemListUpdated to fill each visible row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XMainClient.EquipInherit;
using UILib;
using System.Linq;

namespace XMainClient
{

	// kw: 装备传承
	internal class XEquipInheritHandler : DlgHandlerBase
	{
		/// <summary>
		/// Shared doc instance; Init also registers this handler on it, so Init must run before the
		/// doc calls back.
		/// </summary>
		private XEquipInheritDoc m_doc = null;

		/// <summary>
		/// Suit whose entries are shown. FillContent clears it so that FillItemType picks the first
		/// suit it meets as the default selection.
		/// </summary>
		private EquipInheritSuit m_curItemData;

		private IXUISprite m_helpSpr;

		private IXUISprite m_profSelectSpr;

		private IXUITable m_itemTypeTable;// 清单二级标题
		private IXUIScrollView m_itemListScrollView;// 清单scrollview
		private IXUIWrapContent m_itemListWrapContent;// 清单适配器
		/// <summary>
		/// Second-level checkbox that is currently selected; SetSelectStatus uses it to switch its
		/// labels and its parent group's labels.
		/// </summary>
		private IXUICheckBox m_curItemType2nd;
		private IXUICheckBox m_levelCheck;// 高低等级转职部位的选择

		private XUIPool m_itemType1stPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		private XUIPool m_itemType2ndPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private IXUILabel m_curProfLab; // 查看职业

		private uint m_curProf = 0U;// 当前查看职业Id
		private List<EquipInheritSuit> m_curSuitList = null;// 当前查看品质
		public EquipInheritSetProfHandler m_equipSetProfHandler;// 设置职业

		/// <summary>
		/// Entry list of the selected suit; it stays null until a suit is chosen, and until then
		/// RefreshItemList and row updates do nothing.
		/// </summary>
		private List<EquipInheritTuple> m_itemData = null; // 清单数据 == 装备参数数据

		protected override string FileName
		{
			get
			{
				return "GameSystem/Inheritgrading";
			}
		}

		protected override void Init()
		{
			base.Init();

			m_doc = XEquipInheritDoc.Doc;
			m_doc.Handler = this;

			// Components are looked up by fixed child paths, so renaming nodes in the prefab
			// breaks these Find calls.
			m_profSelectSpr = PanelObject.transform.Find("Prof/Bg").GetComponent<IXUISprite>();
			m_helpSpr = PanelObject.transform.Find("TitleTip/L_ring_03").GetComponent<IXUISprite>();
			m_levelCheck = PanelObject.transform.Find("BtnHighPress").GetComponent<IXUICheckBox>();
			m_levelCheck.SetVisible(false);// 屏蔽高低等级装备功能

			Transform equipSetProfSelectFrame = PanelObject.transform.Find("EquipSetProfFrame");
			m_curProfLab = equipSetProfSelectFrame.transform.parent.Find("Prof/V").GetComponent<IXUILabel>();
			// The profession picker is a child handler on EquipSetProfFrame; the profession label
			// is found through that frame's parent.
			DlgHandlerBase.EnsureCreate<EquipInheritSetProfHandler>(ref m_equipSetProfHandler, equipSetProfSelectFrame.gameObject, null, false);

			InitItemType();
			InitItemList();
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();

			m_profSelectSpr.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnClickProfMenuSelect));
			m_helpSpr.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnClickHelp));
			m_levelCheck.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(OnLevelCheckClicked));
		}

		protected override void OnShow()
		{
			base.OnShow();
			FillContent();
		}

		protected override void OnHide()
		{
			base.OnHide();
			// Both pools are emptied on hide so the next FillItemType starts with no stale tab
			// objects.
			m_itemType1stPool.ReturnAll(false);
			m_itemType2ndPool.ReturnAll(true);
		}

		public override void OnUnload()
		{
			base.OnUnload();
		}

		public override void RefreshData()
		{
			base.RefreshData();
		}

		public override void StackRefresh()
		{
			// The content is rebuilt before the base refresh so it reflects the doc's current
			// profession when this view comes back to the top of the stack.
			this.FillContent();
			base.StackRefresh();
		}


		// 初始化清单二级标题
		private void InitItemType()
		{
			// 一级标题
			var modelTf = PanelObject.transform.Find("TypeList");
			modelTf = modelTf.Find("Table");
			m_itemTypeTable = modelTf.GetComponent("XUITable") as IXUITable;

			modelTf = PanelObject.transform.Find("TypeList/Table/LevelOneTpl");
			// Pools are created with room for 6 first-level and 16 second-level templates, each
			// parented under its template's parent.
			m_itemType1stPool.SetupPool(modelTf.parent.gameObject, modelTf.gameObject, 6U, false);

			modelTf = PanelObject.transform.Find("TypeList/Table/LevelTwoTpl");
			m_itemType2ndPool.SetupPool(modelTf.parent.gameObject, modelTf.gameObject, 16U, false);
		}

		// 初始化清单list
		private void InitItemList()
		{
			// 传承列表
			Transform modelTf = PanelObject.transform.Find("ItemList");
			m_itemListScrollView = modelTf.GetComponent("XUIScrollView") as IXUIScrollView;
			modelTf = modelTf.Find("WrapContent");
			m_itemListWrapContent = modelTf.GetComponent("XUIWrapContent") as IXUIWrapContent;
			// The wrap content reuses row transforms and calls RankWrapItemListUpdated with a
			// transform and a data index each time a row needs filling.
			m_itemListWrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(RankWrapItemListUpdated));
		}

		public void UpdateUI()
		{
			if (!this.IsVisible())
			{
				return;
			}
			// Skipped while hidden; OnShow calls FillContent anyway.
			FillContent();
		}

		// 填充清单信息
		private void FillContent()
		{
			// 当前查看职业
			this.m_curProf = (uint)this.m_doc.CurProf;
			this.m_curItemData = null;
			FillItemType();
			m_curProfLab.SetText(XSingleton<XProfessionSkillMgr>.singleton.GetProfName((int)m_curProf));// 职业显示
		}

		// 生成一级标题 & 二级标题
		public void FillItemType()
		{
			if (!this.IsVisible())
			{
				return;
			}
			List<EquipInheritData> typeList = this.m_doc.EquipInheritDataList;
			// With no groups the old tabs, selection and entry list are left as they are.
			if (typeList.Count <= 0)
			{
				return;
			}
			m_itemType1stPool.ReturnAll(false);
			m_itemType2ndPool.ReturnAll(true);

			for (int i = 0; i < typeList.Count; i++)
			{
				EquipInheritData tabTypeData = typeList[i];
				// 生成或获取一级标题
				GameObject handlerObj = m_itemType1stPool.FetchGameObject(false);
				// Each first-level object is named by its index in the group list.
				handlerObj.name = i.ToString();
				IXUISprite checkBox = handlerObj.transform.Find("Switch").GetComponent("XUISprite") as IXUISprite;
				checkBox.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(OnClickItemType1st));

				IXUILabel selectLab = handlerObj.transform.Find("SelectLab").GetComponent("XUILabel") as IXUILabel;
				IXUILabel unselectLab = handlerObj.transform.Find("UnSelectLab").GetComponent("XUILabel") as IXUILabel;
				selectLab.SetText(tabTypeData.TabName);
				unselectLab.SetText(tabTypeData.TabName);
				handlerObj.transform.Find("RedPoint").gameObject.SetActive(tabTypeData.HadRedPoint);

				//二级标题
				Transform itemtypelist = handlerObj.transform.Find("ChildList");
				// A collapsed child list (y scale 0) gets the l_add_01 sprite, and its tween is
				// played.
				if (itemtypelist.localScale.y == 0f)
				{
					checkBox.SetSprite("l_add_01");
					(checkBox.gameObject.GetComponent("XUIPlayTween") as IXUITweenTool).PlayTween(true, -1f);
				}

				// 根据装备职业获取二级标题
				List<EquipInheritSuit> suitTypeList = tabTypeData.Get(m_curProf);
				for (int j = 0; suitTypeList != null && j < suitTypeList.Count; j++)
				{
					EquipInheritSuit itemData = suitTypeList[j];
					// The first suit of the first group that has any suits becomes the default,
					// because m_curItemData was cleared in FillContent.
					if (m_curItemData == null && j == 0)
					{
						m_curItemData = itemData;
					}

					GameObject btnHandlerObj = m_itemType2ndPool.FetchGameObject(false);
					btnHandlerObj.name = itemData.TabType.ToString();
					IXUICheckBox btn = btnHandlerObj.GetComponent("XUICheckBox") as IXUICheckBox;
					// Encodes group and suit in one ID as group*1000+suit. For example, group 2,
					// suit 3 gives 2003, which RegisterToggleClick splits back into 2003/1000=2
					// and 2003%1000=3. This split is only unambiguous while a group has fewer than
					// 1000 suits.
					btn.ID = (ulong)(i * 1000 + j); // 一级二级分级存储
					btn.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(RegisterToggleClick));

					btnHandlerObj.transform.parent = itemtypelist; // 添加父节点
					btnHandlerObj.transform.localScale = Vector3.one;
					// childCount already includes this button after reparenting, so buttons stack
					// downward at half-height offsets. With a sprite height of 40, the first
					// button sits at y=-20 and the second at y=-60.
					btnHandlerObj.transform.localPosition = new Vector3(0, -(itemtypelist.childCount - 0.5f) * btn.spriteHeight, 0);

					IXUILabel selectLab2 = btnHandlerObj.transform.Find("SelectLab").GetComponent("XUILabel") as IXUILabel;
					selectLab2.SetText(itemData.TabName);

					IXUILabel unselectLab2 = btnHandlerObj.transform.Find("UnSelectLab").GetComponent("XUILabel") as IXUILabel;
					unselectLab2.SetText(itemData.TabName);
					btnHandlerObj.transform.Find("RedPoint").gameObject.SetActive(itemData.HadRedPoint);

					btn.ForceSetFlag(false);
					btn.bChecked = false;

					// Because m_curItemData was just set above, this matches the default suit. It
					// also matches a suit that was already selected.
					if (i == 0 && j == 0 && m_curItemData == null || m_curItemData == itemData) // 全局默认参数第一个
					{
						m_curItemType2nd = btn;
						btn.bChecked = true;
						btn.ForceSetFlag(true);

						selectLab2.gameObject.SetActive(true);
						unselectLab2.gameObject.SetActive(false);

						// Called directly to load the selected suit's entry list, since setting
						// bChecked here does not go through the click path.
						RegisterToggleClick(btn);
						selectLab.gameObject.SetActive(true);
						unselectLab.gameObject.SetActive(false);
					}
					else
					{
						btn.ForceSetFlag(false);
						selectLab2.gameObject.SetActive(false);
						unselectLab2.gameObject.SetActive(true);

						// Group 0's labels are left alone for unselected suits, so a selection
						// made in group 0 is not overwritten.
						if (i != 0)
						{
							selectLab.gameObject.SetActive(false);
							unselectLab.gameObject.SetActive(true);
						}
					}
				}

				// Repositions the table after each group so expanded child lists do not overlap.
				m_itemTypeTable.RePositionNow();
			}
		}

		// 刷新清单适配器数据
		public void RefreshItemList()
		{
			if (m_itemData == null)
			{
				return;
			}

			// 适配器 - 创建或更新item数据
			m_itemListWrapContent.SetContentCount(m_itemData.Count, false);
			// The scroll position is reset each time the list contents change.
			m_itemListScrollView.ResetPosition();

		}

		// 列表obj
		private void RankWrapItemListUpdated(Transform t, int index)
		{
			if (m_itemData == null || m_itemData.Count <= index)
			{
				return;
			}

			// 数据填充
			EquipInheritItem item = new EquipInheritItem(t);
			item.SetData(m_itemData[index]);
		}

		// 打开职业选择
		private void OnClickProfMenuSelect(IXUISprite _spr)
		{
			m_equipSetProfHandler.SetVisible(true);
		}

		// 帮助按钮
		private void OnClickHelp(IXUISprite _spr)
		{
			DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_Equip_Inherit);
		}

		private bool OnLevelCheckClicked(IXUICheckBox box)
		{
			// Rebuilds the whole panel. The checkbox is hidden in Init, so this only runs if it is
			// shown again.
			FillContent();
			return true;
		}

		// 一级标题的展开和收起
		private void OnClickItemType1st(IXUISprite sp)
		{
			// Only flips the expand/collapse icon between l_add_00 and l_add_01.
			if (sp.spriteName == "l_add_00")
			{
				sp.SetSprite("l_add_01");
			}
			else
			{
				sp.SetSprite("l_add_00");
			}
		}

		// 选中当前二级标题
		private bool OnClickItemType2nd(EquipInheritSuit suitData)
		{
			m_itemData = suitData.Get();
			RefreshItemList();
			return true;
		}

		private bool RegisterToggleClick(IXUICheckBox checkBox)
		{
			// Unchecking a box does nothing, so only the newly checked box changes the selection.
			if (!checkBox.bChecked)
			{
				return false;
			}
			int tab = (int)checkBox.ID / 1000;
			List<EquipInheritData> tab2List = m_doc.EquipInheritDataList;
			if (tab2List == null || tab >= tab2List.Count)
			{
				return false;
			}
			this.m_curSuitList = tab2List[tab].Get(m_curProf);
			if (m_curItemType2nd != null)
			{
				// Resets the labels of the previous selection before taking over the new box.
				SetSelectStatus(false);
			}
			m_curItemType2nd = checkBox;
			SetSelectStatus(true);

			int suitTypeInt = (int)checkBox.ID % 1000;
			// A suit index outside the current profession's list leaves the old entry list shown,
			// though the labels are already switched.
			if (this.m_curSuitList == null || suitTypeInt >= this.m_curSuitList.Count)
			{
				return false;
			}

			this.m_curItemData = this.m_curSuitList[suitTypeInt];
			OnClickItemType2nd(m_curItemData);
			return true;
		}

		private void SetSelectStatus(bool isSelected)
		{
			m_curItemType2nd.gameObject.transform.Find("UnSelectLab").gameObject.SetActive(!isSelected);
			m_curItemType2nd.gameObject.transform.Find("SelectLab").gameObject.SetActive(isSelected);

			// The parent of the button's parent is the first-level entry, because FillItemType
			// places buttons under that entry's ChildList.
			Transform stage1st = m_curItemType2nd.gameObject.transform.parent.parent;
			stage1st.Find("UnSelectLab").gameObject.SetActive(!isSelected);
			stage1st.Find("SelectLab").gameObject.SetActive(isSelected);
		}
	}
}
