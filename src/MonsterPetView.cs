/*
 * Runs the monster pet dialog: one tab per quality unlocked by player level, a scrolling list of
 * the groups in the chosen quality, and sub panels for group content, attributes, master rewards
 * and member details. Init creates the content page and the attribute popup up front. The reward
 * and detail panels are created the first time they are asked for. Choosing a tab or a group
 * writes CurrentSelectGroupID into XMonsterPetDocument, refreshes the content page and sends a
 * base info request for that group. Refresh then repaints the list, star count and reward dot.
 * m_groupbars collects the list rows that have been shown so the selection highlight can move
 * between them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient
{
	internal class MonsterPetView : DlgBase<MonsterPetView, MonsterPetBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/MonsterpreferenceDlg";
			}
		}

		protected override void Init()
		{
			this.m_doc = XMonsterPetDocument.Doc;
			DlgHandlerBase.EnsureCreate<MonsterGroupContentPage>(ref this.m_monsterGroupContentPage, this.uiBehaviour.m_ItemListPanel.gameObject, null, true);
			DlgHandlerBase.EnsureCreate<MonsterPetAtrrView>(ref this.m_monsterPetAttrView, this.uiBehaviour.m_AttrFrame.gameObject, null, false);
			// The star counter stays hidden until Refresh finds base info.
			this.uiBehaviour.m_StarNum.gameObject.transform.parent.gameObject.SetActive(false);
			this.uiBehaviour.m_TipsPanelObj.SetActive(true);
			// The tips panel stays active but is parked at y 1000, off the visible area.
			// TipsBtnClicked moves it in and out instead of toggling it.
			this.uiBehaviour.m_TipsPanelObj.transform.localPosition = new Vector3(this.uiBehaviour.m_TipsPanelObj.transform.localPosition.x, 1000f, 0f);
			this.uiBehaviour.m_TipsLabel.SetText(XStringDefineProxy.GetString("MonsterPetTip1"));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// RefreshTab may check a tab and fill the list, so the scroll view is reset
			// afterwards.
			this.RefreshTab();
			this.uiBehaviour.m_GroupListView.ResetPosition();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		public override bool hideMainMenu
		{
			get
			{
				return true;
			}
		}

		public override bool fullscreenui
		{
			get
			{
				return false;
			}
		}

		public override int sysid
		{
			get
			{
				return (int)XSysDefine.XSys_MonsterPet;
			}
		}

		public override bool pushstack
		{
			get
			{
				return true;
			}
		}

		protected override void OnLoad()
		{
			base.OnLoad();
		}

		protected override void OnUnload()
		{
			// The lists are emptied before the handlers are unloaded. The reward and detail
			// handlers exist only if they were opened at least once.
			this.m_starPoolDict.Clear();
			this.m_groupbars.Clear();
			base.OnUnload();
			DlgHandlerBase.EnsureUnload<MonsterGroupContentPage>(ref this.m_monsterGroupContentPage);
			DlgHandlerBase.EnsureUnload<MonsterMasterRewardView>(ref this.m_monsterMasterRewardView);
			DlgHandlerBase.EnsureUnload<MonsterDetailView>(ref this.m_monsterDetailView);
			DlgHandlerBase.EnsureUnload<MonsterPetAtrrView>(ref this.m_monsterPetAttrView);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.uiBehaviour.m_BonusBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.BonusBtnClicked));
			this.uiBehaviour.m_BtnRewardBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.BtnRewardBtnClicked));
			this.uiBehaviour.m_HelpBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.HelpBtnClicked));
			// This is a press handler, not a click handler, so the tips show while the button is
			// held and hide on release.
			this.uiBehaviour.m_TipsBtn.RegisterSpritePressEventHandler(new SpritePressEventHandler(this.TipsBtnClicked));
			this.uiBehaviour.m_CloseBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.CloseBtnClicked));
			this.uiBehaviour.WrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.WrapContentItemUpdated));
			this.uiBehaviour.WrapContent.RegisterItemInitEventHandler(new WrapItemInitEventHandler(this.WrapContentItemInit));
		}

		protected override void UnRegisterEvent()
		{
			base.UnRegisterEvent();
		}

		private void WrapContentItemInit(Transform t, int index)
		{
		}

		private void WrapContentItemUpdated(Transform t, int index)
		{
			// Each row is hidden first, so any index past the current group list stays hidden.
			t.gameObject.SetActive(false);
			List<FollowerCombo.RowData> selectQualityGroups = this.m_doc.SelectQualityGroups;
			bool flag = selectQualityGroups == null || selectQualityGroups.Count <= index;
			if (!flag)
			{
				FollowerCombo.RowData rowData = selectQualityGroups[index];
				bool flag2 = rowData == null;
				if (!flag2)
				{
					t.gameObject.SetActive(true);
					t.name = "PetGroup" + index;
					IXUISprite ixuisprite = t.GetComponent("XUISprite") as IXUISprite;
					// Only sprites not already in the list are added, so a row the wrap content
					// reuses is stored once.
					bool flag3 = !this.m_groupbars.Contains(ixuisprite);
					if (flag3)
					{
						this.m_groupbars.Add(ixuisprite);
					}
					// The click handler is registered on every update, because the wrap content
					// reuses rows for different indexes.
					ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.GroupIconClicked));
					// The row's ID carries the group id, which GroupIconClicked and
					// QualityBtnClicked compare against.
					ixuisprite.ID = (ulong)rowData.id;
					(t.Find("Selected").GetComponent("XUISprite") as IXUISprite).SetVisible(rowData.id == this.m_doc.CurrentSelectGroupID);
					(t.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(rowData.name);
					(t.Find("Item/PetIcon").GetComponent("XUISprite") as IXUISprite).SetSprite(rowData.iconname, rowData.atlas, false, false);
					(t.Find("Item/Quality").GetComponent("XUISprite") as IXUISprite).SetSprite("kuang_dj_" + rowData.quality);
					IXUISprite ixuisprite2 = t.Find("New").GetComponent("XUISprite") as IXUISprite;
					(t.Find("RedPoint").GetComponent("XUISprite") as IXUISprite).SetVisible(XMonsterPetDocument.Doc.CheckRedPointGroup(rowData));
					IXUISprite ixuisprite3 = t.Find("Carry").GetComponent("XUISprite") as IXUISprite;
					bool flag4 = this.m_doc.IsMonsterCarriedInGroupByIconIndex(index);
					ixuisprite3.SetVisible(flag4);
					IXUISprite ixuisprite4 = t.Find("State").GetComponent("XUISprite") as IXUISprite;
					bool flag5 = this.m_doc.IsSkillBeCarriedInGroupByIndex(index);
					ixuisprite4.SetVisible(flag5);
					IXUILabel ixuilabel = t.Find("Desc").GetComponent("XUILabel") as IXUILabel;
					// This text stays when base info is missing or no skill config is found.
					ixuilabel.SetText("miss");
					bool flag6 = this.m_doc.BaseInfo == null;
					if (!flag6)
					{
						uint groupStar = this.m_doc.GetGroupStar(rowData.id);
						Transform transform = t.Find("Stars/StarTpl");
						t.Find("Stars").gameObject.SetActive(false);
						// The level passed is at least 1, so a group with zero stars still gets a
						// config whose name fills the not active text.
						SkillList.RowData skillConfig = XSingleton<XSkillEffectMgr>.singleton.GetSkillConfig(rowData.skill, Math.Max(1U, groupStar), 0U);
						bool flag7 = skillConfig != null;
						if (flag7)
						{
							bool flag8 = groupStar > 0U;
							if (flag8)
							{
								string formatStringSafe = XStringDefineProxy.GetFormatStringSafe("MonsterPet_SkillActive", new object[]
								{
									skillConfig.ScriptName,
									groupStar
								});
								ixuilabel.SetText(formatStringSafe);
							}
							else
							{
								string formatStringSafe2 = XStringDefineProxy.GetFormatStringSafe("MonsterPet_SkillNotActive", new object[]
								{
									skillConfig.ScriptName
								});
								ixuilabel.SetText(formatStringSafe2);
							}
						}
					}
				}
			}
		}

		public void RefreshTab()
		{
			this.uiBehaviour.m_tabPool.ReturnAll(false);
			SeqList<int> sequenceList = XSingleton<XGlobalConfig>.singleton.GetSequenceList("MonsterPageOpenLevel", false);
			int num = 0;
			// Entries are read from last to first, so the last configured quality gets the
			// leftmost tab. Column 0 is the quality id and column 1 is the player level required.
			for (int i = sequenceList.Count - 1; i >= 0; i--)
			{
				bool flag = (int)XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= sequenceList[i, 1];
				if (flag)
				{
					GameObject gameObject = this.uiBehaviour.m_tabPool.FetchGameObject(false);
					gameObject.SetActive(true);
					// Tabs step right from x = -140. With a width of 100, the third tab sits at
					// 60.
					gameObject.transform.localPosition = new Vector3((float)(-140 + num * this.uiBehaviour.m_tabPool.TplWidth), 0f, 0f);
					IXUICheckBox ixuicheckBox = gameObject.transform.GetComponent("XUICheckBox") as IXUICheckBox;
					ixuicheckBox.ID = (ulong)sequenceList[i, 0];
					ixuicheckBox.RegisterOnCheckEventHandler(new CheckBoxOnCheckEventHandler(this.QualityBtnClicked));
					IXUISprite ixuisprite = gameObject.transform.Find("P").GetComponent("XUISprite") as IXUISprite;
					// Quality 6 shows the text child t, in both normal and selected states,
					// instead of the quality icon.
					ixuisprite.SetVisible(sequenceList[i, 0] != 6);
					ixuisprite.SetSprite("icondjdj_" + ixuicheckBox.ID);
					Transform transform = gameObject.transform.Find("t");
					Transform transform2 = gameObject.transform.Find("selected/t");
					transform.gameObject.SetActive(sequenceList[i, 0] == 6);
					transform2.gameObject.SetActive(sequenceList[i, 0] == 6);
					num++;
					// Quality 6 is the tab chosen by default. If the document has a group list for
					// it, the tab is checked and handled like a click; otherwise only the content
					// page is refreshed.
					bool flag2 = sequenceList[i, 0] == 6;
					if (flag2)
					{
						bool flag3 = this.m_doc.GetGroupInfosByQuality(sequenceList[i, 0]) != null;
						if (flag3)
						{
							ixuicheckBox.bChecked = true;
							this.QualityBtnClicked(ixuicheckBox);
						}
						else
						{
							this.m_monsterGroupContentPage.RefreshGroupInfos();
						}
					}
				}
				else
				{
					// Each tab above the player's level also triggers a content page refresh.
					this.m_monsterGroupContentPage.RefreshGroupInfos();
				}
			}
		}

		public void Refresh()
		{
			bool flag = this.m_doc.BaseInfo != null;
			if (flag)
			{
				this.uiBehaviour.m_StarNum.gameObject.transform.parent.gameObject.SetActive(true);
				this.uiBehaviour.m_StarNum.SetText(this.m_doc.BaseInfo.allstarcount + "/" + XMonsterPetDocument.TotalStar);
			}
			// The list is cleared before the visible rows repaint, so the update callback refills
			// it with the rows now shown.
			this.m_groupbars.Clear();
			this.uiBehaviour.WrapContent.RefreshAllVisibleContents();
			this.m_monsterGroupContentPage.RefreshGroupInfos();
			this.uiBehaviour.m_rewardRedp.SetActive(XMonsterPetDocument.Doc.CheckRewardRedPoint());
		}

		public void ShowMemberMonsterDetailView(uint memberID)
		{
			bool flag = this.m_monsterDetailView == null;
			if (flag)
			{
				// The detail view is created on first request and handed to the document so the
				// document can reach it later.
				DlgHandlerBase.EnsureCreate<MonsterDetailView>(ref this.m_monsterDetailView, this.uiBehaviour.m_DetailFrame.gameObject, this, true);
				this.m_doc.MonsterpetDetailView = this.m_monsterDetailView;
			}
			this.m_monsterDetailView.SetVisible(true);
			this.m_monsterDetailView.RefreshMonsterInfo(memberID);
		}

		private void GroupIconClicked(IXUISprite sprite)
		{
			// Only rows collected in m_groupbars are updated. The highlight goes to the row whose
			// ID matches the clicked group.
			for (int i = 0; i < this.m_groupbars.Count; i++)
			{
				IXUISprite ixuisprite = this.m_groupbars[i];
				(ixuisprite.gameObject.transform.Find("Selected").GetComponent("XUISprite") as IXUISprite).SetVisible(ixuisprite.ID == sprite.ID);
			}
			this.m_doc.CurrentSelectGroupID = (uint)sprite.ID;
			this.m_monsterGroupContentPage.RefreshGroupInfos();
			// The selection is stored and the content page redrawn before the base info request
			// goes out.
			this.m_doc.SendMonsterBaseInfo((uint)sprite.ID);
		}

		private void BonusBtnClicked(IXUISprite sp)
		{
			this.m_monsterPetAttrView.SetVisible(true);
		}

		private void BtnRewardBtnClicked(IXUISprite sp)
		{
			bool flag = this.m_monsterMasterRewardView == null;
			if (flag)
			{
				DlgHandlerBase.EnsureCreate<MonsterMasterRewardView>(ref this.m_monsterMasterRewardView, this.uiBehaviour.m_RewardFrame.gameObject, null, true);
			}
			this.m_monsterMasterRewardView.SetVisible(true);
		}

		private void HelpBtnClicked(IXUISprite uiSprite)
		{
			DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_MonsterPet);
		}

		private bool QualityBtnClicked(IXUICheckBox box)
		{
			// Unchecking a tab also fires this handler; only the check event changes the
			// selection.
			bool flag = !box.bChecked;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				int num = (int)box.ID;
				List<FollowerCombo.RowData> groupInfosByQuality = this.m_doc.GetGroupInfosByQuality(num);
				this.m_groupbars.Clear();
				// Setting the count makes the wrap content update its rows, and that update is
				// what refills m_groupbars.
				this.uiBehaviour.WrapContent.SetContentCount(groupInfosByQuality.Count, false);
				// If a shown row matches the first group of the quality, it is selected as if
				// clicked.
				for (int i = 0; i < this.m_groupbars.Count; i++)
				{
					IXUISprite ixuisprite = this.m_groupbars[i].transform.GetComponent("XUISprite") as IXUISprite;
					bool flag2 = ixuisprite.ID == (ulong)this.m_doc.SelectQualityGroups[0].id;
					if (flag2)
					{
						this.GroupIconClicked(ixuisprite);
						break;
					}
				}
				// An empty quality sets the selection to 0, and that 0 is still sent to the
				// document.
				bool flag3 = groupInfosByQuality.Count > 0;
				if (flag3)
				{
					this.m_doc.CurrentSelectGroupID = this.m_doc.SelectQualityGroups[0].id;
				}
				else
				{
					this.m_doc.CurrentSelectGroupID = 0U;
				}
				this.m_monsterGroupContentPage.RefreshGroupInfos();
				this.m_doc.SendMonsterBaseInfo(this.m_doc.CurrentSelectGroupID);
				result = true;
			}
			return result;
		}

		private bool TipsBtnClicked(IXUISprite uiSprite, bool state)
		{
			// While the button is held the panel sits at y 12; on release it goes back to 1000.
			this.uiBehaviour.m_TipsPanelObj.transform.localPosition = new Vector3(this.uiBehaviour.m_TipsPanelObj.transform.localPosition.x, (float)(state ? 12 : 1000));
			return true;
		}

		private void CloseBtnClicked(IXUISprite sp)
		{
			base.SetVisible(false, true);
		}

		public void RefreshRewardView()
		{
			// This forwards to the reward panel that BtnRewardBtnClicked creates.
			this.m_monsterMasterRewardView.RefreshMasterLevelReward();
		}

		private XUIPool m_starPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		/// <summary>
		/// This dictionary is cleared on unload along with the row list.
		/// </summary>
		private Dictionary<uint, XUIPool> m_starPoolDict = new Dictionary<uint, XUIPool>();

		private List<IXUISprite> m_groupbars = new List<IXUISprite>();

		private MonsterGroupContentPage m_monsterGroupContentPage;

		private MonsterMasterRewardView m_monsterMasterRewardView;

		private MonsterDetailView m_monsterDetailView;

		private MonsterPetAtrrView m_monsterPetAttrView;

		private XMonsterPetDocument m_doc;
	}
}
