/*
 * Runs the sprite advance panel. On show or data refresh, it reads the selected sprite from
 * XSpriteSystemDocument and looks up the advance table rows for the sprite's current and next
 * break level. It then fills the header, the aptitude cap rows, the skill icons and the cost
 * slots. refresh builds needCostItemList and needSprites, RefreshCostPanel draws them and fills
 * NotEnouchItemTypeList, and AdvanceBtnOnClick reads those lists to either send the advance
 * request through the document or show a shortage tip. Aptitude rows and skill icons come from two
 * XUIPool instances, and their grids are laid out again by a short timer whose token is killed on
 * hide and unload.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class SpriteAdvanceHandler : DlgHandlerBase
	{
		protected override string FileName
		{
			get
			{
				return "ItemNew/ElvesAdvance";
			}
		}

		/// <summary>
		/// Builds both pools from template children, with the parent of each template as the pool
		/// root. It caches every widget the refreshes use and registers this handler on the
		/// document as m_AdvanceHandler. The three advance effects start hidden.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			this.m_AptitudePool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
			this.m_skillPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
			Transform transform = this.PanelObject.transform.Find("BagPanel/ItemTpl");
			this.m_skillPool.SetupPool(transform.parent.gameObject, transform.gameObject, 3U, false);
			transform = this.PanelObject.transform.Find("ResultPanel/Tpl");
			this.m_AptitudePool.SetupPool(transform.parent.gameObject, transform.gameObject, 3U, false);
			this.m_doc = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
			this.m_doc.m_AdvanceHandler = this;
			this.closeBtn = (this.PanelObject.transform.Find("Close").GetComponent("XUISprite") as IXUISprite);
			this.m_Icon = (this.PanelObject.transform.Find("SpiritItem/Icon/Icon").GetComponent("XUISprite") as IXUISprite);
			this.m_Fight = this.PanelObject.transform.Find("SpiritItem/Icon/Shangzhen").gameObject;
			this.m_Frame = (this.PanelObject.transform.Find("SpiritItem/Quality").GetComponent("XUISprite") as IXUISprite);
			this.m_StarParent = this.PanelObject.transform.Find("SpiritItem/Star");
			this.m_AdvanceAni = (this.PanelObject.transform.Find("SpiritItem/Icon/Pinjie").GetComponent("XUISpriteAnimation") as IXUISpriteAnimation);
			this.maxAdvanceTips = this.PanelObject.transform.Find("Empty/TopTips").gameObject;
			this.costRootObj = this.PanelObject.transform.Find("CostRoot").gameObject;
			this.spriteNameLb = (this.PanelObject.transform.Find("SpriteAvatarHandler/Message/Name").GetComponent("XUILabel") as IXUILabel);
			this.spritePowerLb = (this.PanelObject.transform.Find("SpriteAvatarHandler/Message/Power").GetComponent("XUILabel") as IXUILabel);
			this.m_Quality = (this.PanelObject.transform.Find("SpriteAvatarHandler/Message/Quality").GetComponent("XUISprite") as IXUISprite);
			this.AttrgGrid = (this.PanelObject.transform.Find("ResultPanel/Grid").GetComponent("XUIList") as IXUIList);
			this.skillGrid = (this.PanelObject.transform.Find("BagPanel/SkillGrid").GetComponent("XUIList") as IXUIList);
			this.advanceBtn = (this.PanelObject.transform.Find("Empty/BtnObtain").GetComponent("XUISprite") as IXUISprite);
			this.advanceLvLb = (this.PanelObject.transform.Find("Empty/T2").GetComponent("XUILabel") as IXUILabel);
			this.NeedOneRoot = this.PanelObject.transform.Find("CostRoot/NeedOne").gameObject;
			this.NeedTwoRoot = this.PanelObject.transform.Find("CostRoot/NeedTwo").gameObject;
			this.NeedThreeRoot = this.PanelObject.transform.Find("CostRoot/NeedThree").gameObject;
			this.cost1Spr = (this.PanelObject.transform.Find("CostRoot/costItem1/ICON").GetComponent("XUISprite") as IXUISprite);
			this.cost1Lb = (this.PanelObject.transform.Find("CostRoot/costItem1/ICON/many").GetComponent("XUILabel") as IXUILabel);
			this.cost2Spr = (this.PanelObject.transform.Find("CostRoot/costItem2/ICON").GetComponent("XUISprite") as IXUISprite);
			this.cost2Lb = (this.PanelObject.transform.Find("CostRoot/costItem2/ICON/many").GetComponent("XUILabel") as IXUILabel);
			this.AdvanceFx1 = this.costRootObj.transform.Find("NeedOne/OneFx").gameObject;
			if (this.AdvanceFx1 != null && this.AdvanceFx1.activeInHierarchy)
			{
				this.AdvanceFx1.gameObject.SetActive(false);
			}
			this.AdvanceFx2 = this.costRootObj.transform.Find("NeedTwo/TwoFx").gameObject;
			if (this.AdvanceFx2 != null && this.AdvanceFx2.activeInHierarchy)
			{
				this.AdvanceFx2.gameObject.SetActive(false);
			}
			this.AdvanceFx3 = this.costRootObj.transform.Find("NeedThree/ThreeFx").gameObject;
			if (this.AdvanceFx3 != null && this.AdvanceFx3.activeInHierarchy)
			{
				this.AdvanceFx3.gameObject.SetActive(false);
			}
			this.needSprites = new List<ulong>();
		}

		/// <summary>
		/// Wires the close and advance buttons. Cost slot and skill icon click handlers are
		/// registered later, each time those widgets are filled.
		/// </summary>
		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.closeBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClicked));
			this.advanceBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.AdvanceBtnOnClick));
		}

		/// <summary>
		/// Rebuilds the whole panel from the current selection, then hides any advance effect left
		/// on from an earlier showing.
		/// </summary>
		protected override void OnShow()
		{
			base.OnShow();
			this.refresh();
			if (this.AdvanceFx1 != null && this.AdvanceFx1.activeInHierarchy)
			{
				this.AdvanceFx1.gameObject.SetActive(false);
			}
			if (this.AdvanceFx2 != null && this.AdvanceFx2.activeInHierarchy)
			{
				this.AdvanceFx2.gameObject.SetActive(false);
			}
			if (this.AdvanceFx3 != null && this.AdvanceFx3.activeInHierarchy)
			{
				this.AdvanceFx3.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Kills the pending grid timer so delayGridRefresh cannot fire while the panel is hidden,
		/// and clears the advance effects.
		/// </summary>
		protected override void OnHide()
		{
			base.OnHide();
			XSingleton<XTimerMgr>.singleton.KillTimer(this.token);
			if (this.AdvanceFx1 != null && this.AdvanceFx1.activeInHierarchy)
			{
				this.AdvanceFx1.gameObject.SetActive(false);
			}
			if (this.AdvanceFx2 != null && this.AdvanceFx2.activeInHierarchy)
			{
				this.AdvanceFx2.gameObject.SetActive(false);
			}
			if (this.AdvanceFx3 != null && this.AdvanceFx3.activeInHierarchy)
			{
				this.AdvanceFx3.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Releases the pools and lists and kills the grid timer before the base unload. The timer
		/// must die here because delayGridRefresh would otherwise touch grids after teardown.
		/// </summary>
		public override void OnUnload()
		{
			this.m_AptitudePool.ActualReturnAll(false);
			this.m_AptitudePool = null;
			this.m_skillPool.ReturnAll(false);
			this.m_skillPool = null;
			this.needSprites = null;
			this.theNextRowData = null;
			XSingleton<XTimerMgr>.singleton.KillTimer(this.token);
			this.needCostItemList.Clear();
			this.needCostItemList = null;
			base.OnUnload();
		}

		public override void RefreshData()
		{
			base.RefreshData();
			this.refresh();
		}

		public override void StackRefresh()
		{
			base.StackRefresh();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
		}

		/// <summary>
		/// Central rebuild. It reads the sprite at CurrentSelectSpriteIndex, stores its break
		/// level, fetches the table row for that level and for level + 1, and treats a missing next
		/// row as the maximum level. When not at max, it turns each NeedSpriteNum pair [id, count]
		/// into cost entries, draws the cost panel and shows the next level's buffs.
		/// </summary>
		private void refresh()
		{
			// needSprites may have been nulled by OnUnload, so it is recreated before clearing.
			if (this.needSprites == null)
			{
				this.needSprites = new List<ulong>();
			}
			this.needSprites.Clear();
			this.needCostItemList.Clear();
			// The selection index goes straight into SpriteList, so it must be within range before
			// any refresh runs.
			FightSpriteInfo fightSpriteInfo = this.m_doc.SpriteList[this.m_doc.CurrentSelectSpriteIndex];
			if (fightSpriteInfo != null)
			{
				uint spriteID = fightSpriteInfo.SpriteID;
				this.CurBreakNum = fightSpriteInfo.BreakNum;
				this.advanceLvLb.SetText(string.Empty);
				// A missing row for the current break level (for example level 0 with no table
				// entry) leaves the current cap bonus at 0%.
				SpriteAdvanced.RowData spriteAdvancedRowData = this.m_doc.GetSpriteAdvancedRowData(spriteID, this.CurBreakNum);
				if (spriteAdvancedRowData != null)
				{
					this.CurUplimitAdd = spriteAdvancedRowData.UplimitAdd;
				}
				else
				{
					this.CurUplimitAdd = 0U;
				}
				uint num = this.CurBreakNum + 1U;
				this.theNextRowData = this.m_doc.GetSpriteAdvancedRowData(spriteID, num);
				this.isMax = (this.theNextRowData == null);
				this.maxAdvanceTips.SetActive(this.isMax);
				this.costRootObj.SetActive(!this.isMax);
				// RefreshTopSprite reads CurBreakNum, so it must run after CurBreakNum is set
				// above.
				this.RefreshTopSprite();
				if (!this.isMax)
				{
					// NextUplimitAdd must be set before RefreshAttr, because SetAptitudeInfo
					// prints it in the after-advance column.
					this.NextUplimitAdd = this.theNextRowData.UplimitAdd;
					this.RefreshAttr();
					int num2 = 0;
					int num3 = this.theNextRowData.NeedSpriteNum.Count;
					while (num2 < num3)
					{
						uint theItemId = this.theNextRowData.NeedSpriteNum[num2, 0];
						uint num4 = this.theNextRowData.NeedSpriteNum[num2, 1];
						ItemList.RowData itemConf = XBagDocument.GetItemConf((int)theItemId);
						// An unknown id stops the whole rebuild here. The cost panel, skills and
						// grid timer are then left as the previous refresh drew them.
						if (itemConf == null)
						{
							XSingleton<XDebug>.singleton.AddWarningLog("theItemId can not find In ItemList Table: " + theItemId, null, null, null, null, null);
							return;
						}
						// Type 4 entries become a single cost entry carrying the full count. Only
						// the first bag stack found is compared with the required amount.
						if (itemConf.ItemType == 4)
						{
							List<XItem> list;
							bool itemByItemId = XBagDocument.BagDoc.GetItemByItemId((int)theItemId, out list);
							bool flag = false;
							if (itemByItemId)
							{
								flag = (list[0].itemCount >= (long)((ulong)num4));
							}
							// When the stack is enough, the entry carries that stack's uid and
							// item id; otherwise it carries uid 0 and the table id.
							ulong theItemUid = (ulong)(flag ? list[0].uid : 0L);
							int theItemId2 = (int)(flag ? (uint)list[0].itemID : theItemId);
							SpriteAdvanceCostItem item = new SpriteAdvanceCostItem(theItemUid, theItemId2, itemConf.ItemType, (int)num4, true, flag);
							this.needCostItemList.Add(item);
						}
						else if (itemConf.ItemType == 18)
						{
							for (int i = 0; i < (int)num4; i++)
							{
								bool flag2 = false;
								int num5 = 0;
								int count = this.m_doc.SpriteList.Count;
								while (num5 < count)
								{
									FightSpriteInfo fightSpriteInfo2 = this.m_doc.SpriteList[num5];
									// A candidate must have the same SpriteID, must not be the
									// sprite being advanced, must not be in fight, and must not
									// already be picked for an earlier unit. The needSprites check
									// is what stops one copy from filling two slots.
									if (fightSpriteInfo2.SpriteID == theItemId && fightSpriteInfo2.Uid != fightSpriteInfo.Uid && !this.m_doc.isSpriteFight(fightSpriteInfo2.Uid) && !this.needSprites.Contains(fightSpriteInfo2.Uid))
									{
										this.needSprites.Add(fightSpriteInfo2.Uid);
										flag2 = true;
										SpriteAdvanceCostItem item2 = new SpriteAdvanceCostItem(fightSpriteInfo2.Uid, (int)fightSpriteInfo2.SpriteID, itemConf.ItemType, 1, false, true);
										this.needCostItemList.Add(item2);
										break;
									}
									num5++;
								}
								if (!flag2)
								{
									// No qualifying copy was found, so a placeholder with uid 0 is
									// added that still takes a slot but is marked not enough.
									SpriteAdvanceCostItem item3 = new SpriteAdvanceCostItem(0UL, (int)theItemId, itemConf.ItemType, 1, false, false);
									this.needCostItemList.Add(item3);
								}
							}
						}
						else
						{
							XSingleton<XDebug>.singleton.AddWarningLog("itemType is Wrong: " + itemConf.ItemType, null, null, null, null, null);
						}
						num2++;
					}
					this.RefreshCostPanel();
					// The skill row shows the next level's buffs. A null BuffId array empties the
					// skill grid instead.
					if (this.theNextRowData.BuffId != null)
					{
						this.RefreshSkill(this.theNextRowData.BuffId);
					}
					else
					{
						this.m_skillPool.ReturnAll(false);
					}
				}
				else if (spriteAdvancedRowData != null && spriteAdvancedRowData.BuffId != null)
				{
					this.RefreshAttr();
					this.RefreshSkill(spriteAdvancedRowData.BuffId);
				}
				else
				{
					this.m_skillPool.ReturnAll(false);
				}
				// Any pending grid timer is killed first so only one delayed refresh is ever
				// queued. The grids are then repositioned 0.1 s later by delayGridRefresh.
				XSingleton<XTimerMgr>.singleton.KillTimer(this.token);
				this.token = XSingleton<XTimerMgr>.singleton.SetTimer(0.1f, new XTimerMgr.ElapsedEventHandler(this.delayGridRefresh), null);
			}
		}

		/// <summary>
		/// Timer callback that repositions both grids after rows were fetched. It kills its own
		/// token afterwards.
		/// </summary>
		private void delayGridRefresh(object o)
		{
			this.AttrgGrid.Refresh();
			this.skillGrid.Refresh();
			XSingleton<XTimerMgr>.singleton.KillTimer(this.token);
		}

		/// <summary>
		/// Rebuilds the aptitude rows from the sprite the document reports as selected, using the
		/// player's attributes. readTable is false, so the computed value is passed on unscaled.
		/// </summary>
		private void RefreshAttr()
		{
			FightSpriteInfo fightSpriteInfo = this.m_doc.ObtainCurrentSelectSprite();
			this.CreateSpriteAptitude(fightSpriteInfo.AddValue, fightSpriteInfo.AttrID, fightSpriteInfo.SpriteID, XSingleton<XAttributeMgr>.singleton.XPlayerData, false);
		}

		/// <summary>
		/// Makes one row per index that has a non-zero attribute id. An index beyond attrID logs an
		/// error and adds no row. Fetches sit between FakeReturnAll and ActualReturnAll, the same
		/// bracket RefreshSkill uses around its fetches.
		/// </summary>
		private void CreateSpriteAptitude(List<double> addValue, List<uint> attrID, uint spriteID, XAttributes attributes, bool readTable = false)
		{
			XSpriteSystemDocument specificDocument = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
			this.m_AptitudePool.FakeReturnAll();
			for (int i = 0; i < addValue.Count; i++)
			{
				if (i < attrID.Count)
				{
					if (attrID[i] != 0U)
					{
						GameObject gameObject = this.m_AptitudePool.FetchGameObject(false);
						gameObject.transform.parent = this.AttrgGrid.gameObject.transform;
						gameObject.transform.localPosition = Vector3.zero;
						gameObject.transform.localScale = Vector3.one;
						double value = specificDocument.CalAptitude(attrID[i], addValue[i], attributes);
						// The cap shown is the table maximum divided by 100 in integer math, so a
						// maximum of 1550 becomes 15. With readTable set, the computed value would
						// be divided by 100 the same way.
						this.SetAptitudeInfo(gameObject, attrID[i], this.GetMinAttr(spriteID, i), readTable ? ((uint)value / 100U) : ((uint)value), (uint)specificDocument.GetMaxAptitude(spriteID, i) / 100U);
					}
				}
				else
				{
					XSingleton<XDebug>.singleton.AddErrorLog("Cannot Find Aptitude ID", null, null, null, null, null);
				}
			}
			this.m_AptitudePool.ActualReturnAll(false);
		}

		/// <summary>
		/// Returns the first element of Range1 to Range5 for index 0 to 4. Any other index logs an
		/// error and returns 0. It also assumes the sprite id has a SpriteTable row.
		/// </summary>
		private uint GetMinAttr(uint spriteID, int index)
		{
			SpriteTable.RowData bySpriteID = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID)._SpriteTable.GetBySpriteID(spriteID);
			switch (index)
			{
			case 0:
				return bySpriteID.Range1[0];
			case 1:
				return bySpriteID.Range2[0];
			case 2:
				return bySpriteID.Range3[0];
			case 3:
				return bySpriteID.Range4[0];
			case 4:
				return bySpriteID.Range5[0];
			default:
				XSingleton<XDebug>.singleton.AddErrorLog("GetMaxAptitude error. index is out of the range. index = ", index.ToString(), null, null, null, null);
				return 0U;
			}
		}

		/// <summary>
		/// Fills one aptitude row: a localized name with the upper-limit suffix, the current cap,
		/// and, below max level, an arrow and the cap after advancing. The attrMax argument drives
		/// the output; attrValue and minAttr are not read here.
		/// </summary>
		private void SetAptitudeInfo(GameObject obj, uint attrID, uint minAttr, uint attrValue, uint attrMax)
		{
			IXUILabel ixuilabel = obj.transform.Find("Now").GetComponent("XUILabel") as IXUILabel;
			IXUILabel ixuilabel2 = obj.transform.Find("Now/NowValue").GetComponent("XUILabel") as IXUILabel;
			IXUILabel ixuilabel3 = obj.transform.Find("AfterValue").GetComponent("XUILabel") as IXUILabel;
			GameObject gameObject = obj.transform.Find("ArrowSpr").gameObject;
			string id = string.Format("Sprite_{0}", ((XAttributeDefine)attrID).ToString());
			string text = XSingleton<XCommon>.singleton.StringCombine(XStringDefineProxy.GetString(id), XStringDefineProxy.GetString("UpperLimit"));
			ixuilabel.SetText(text);
			// The cap is attrMax raised by the percent bonus. For example, attrMax 200 with
			// CurUplimitAdd 10 gives (1 + 0.1) * 200 = 220, shown as "220(+10%)".
			float num = (1f + (float)this.CurUplimitAdd / 100f) * attrMax;
			string text2 = XSingleton<XCommon>.singleton.StringCombine(num.ToString(), "(+");
			text2 = XSingleton<XCommon>.singleton.StringCombine(text2, this.CurUplimitAdd.ToString());
			text2 = XSingleton<XCommon>.singleton.StringCombine(text2, "%)");
			ixuilabel2.SetText(text2);
			// The arrow and the after-advance label exist only while a next level exists.
			gameObject.SetActive(!this.isMax);
			ixuilabel3.SetVisible(!this.isMax);
			if (!this.isMax)
			{
				float num2 = (1f + (float)this.NextUplimitAdd / 100f) * attrMax;
				string text3 = XSingleton<XCommon>.singleton.StringCombine(num2.ToString(), "(+");
				text3 = XSingleton<XCommon>.singleton.StringCombine(text3, this.NextUplimitAdd.ToString());
				text3 = XSingleton<XCommon>.singleton.StringCombine(text3, "%)");
				ixuilabel3.SetText(text3);
			}
		}

		/// <summary>
		/// Adds one icon per buff id, stores the id in the sprite's ID for the click handler and
		/// sets the art when the skill table has it. The count label is hidden since buffs carry no
		/// count.
		/// </summary>
		private void RefreshSkill(uint[] skillArray)
		{
			this.m_skillPool.FakeReturnAll();
			int num = 0;
			int num2 = skillArray.Length;
			while (num < num2)
			{
				GameObject gameObject = this.m_skillPool.FetchGameObject(false);
				gameObject.transform.parent = this.skillGrid.gameObject.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				IXUISprite ixuisprite = gameObject.transform.Find("Icon/Icon").GetComponent("XUISprite") as IXUISprite;
				// OnSkillIconClicked casts this ID back to uint to open the skill tip.
				ixuisprite.ID = (ulong)skillArray[num];
				ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnSkillIconClicked));
				SpriteSkill.RowData spriteSkillData = this.m_doc.GetSpriteSkillData((short)skillArray[num], false, 0U);
				if (spriteSkillData != null)
				{
					ixuisprite.SetSprite(spriteSkillData.Icon, spriteSkillData.Atlas, false, false);
				}
				IXUILabel ixuilabel = gameObject.transform.Find("Num").GetComponent("XUILabel") as IXUILabel;
				if (ixuilabel != null)
				{
					ixuilabel.SetVisible(false);
				}
				num++;
			}
			this.m_skillPool.ActualReturnAll(false);
		}

		/// <summary>
		/// Draws the header for the selected sprite. The name is wrapped in the colour NAMECOLOR
		/// gives for its quality, and the frame and quality art are chosen by quality. The in-fight
		/// marker appears only on tag 0 for a sprite in fight.
		/// </summary>
		private void RefreshTopSprite()
		{
			FightSpriteInfo fightSpriteInfo = this.m_doc.ObtainCurrentSelectSprite();
			SpriteTable.RowData bySpriteID = this.m_doc._SpriteTable.GetBySpriteID(fightSpriteInfo.SpriteID);
			this.spriteNameLb.SetText(string.Format("[{0}]{1}", this.m_doc.NAMECOLOR[(int)bySpriteID.SpriteQuality], bySpriteID.SpriteName));
			this.spritePowerLb.SetText(string.Format(XStringDefineProxy.GetString("BOSSRUSH_POWER"), fightSpriteInfo.PowerPoint));
			this.m_Quality.SetVisible(true);
			this.m_Quality.SetSprite(string.Format("icondjdj_{0}", bySpriteID.SpriteQuality));
			this.m_Fight.SetActive((int)this.m_doc.CurrentTag == 0 && this.m_doc.isSpriteFight(fightSpriteInfo.Uid));
			this.m_Frame.SetSprite(string.Format("kuang_dj_{0}", bySpriteID.SpriteQuality));
			ItemList.RowData itemConf = XBagDocument.GetItemConf((int)bySpriteID.SpriteID);
			// The icon prefers the item table art for the sprite id and falls back to SpriteIcon
			// when no item row exists.
			if (itemConf != null)
			{
				this.m_Icon.SetSprite(itemConf.ItemIcon[0], itemConf.ItemAtlas[0], false, false);
			}
			else
			{
				this.m_Icon.spriteName = bySpriteID.SpriteIcon;
			}
			this.SetStar(this.m_StarParent, fightSpriteInfo.EvolutionLevel);
			// Break level 0 stops and hides the advance animation. Any higher level shows it, with
			// frames picked by the document for that level.
			int num = (int)this.CurBreakNum;
			if (num == 0)
			{
				if (this.m_AdvanceAni.IsVisible())
				{
					this.m_AdvanceAni.StopAndReset();
					this.m_AdvanceAni.SetVisible(false);
				}
			}
			else
			{
				if (!this.m_AdvanceAni.IsVisible())
				{
					this.m_AdvanceAni.SetVisible(true);
				}
				this.m_AdvanceAni.SetNamePrefix(this.m_doc.GetAdvanceAniSpr(num));
				this.m_AdvanceAni.SetFrameRate(XTitleDocument.TITLE_FRAME_RATE);
				this.m_AdvanceAni.MakePixelPerfect();
			}
		}

		/// <summary>
		/// Shows the slot layout matching the cost entry count and fills each slotPos1..N. It then
		/// checks the NeedItemNum items against the bag and records shortfalls in
		/// NotEnouchItemTypeList. The layouts cover 1 to 3 entries; any other count leaves
		/// gameObject null.
		/// </summary>
		private void RefreshCostPanel()
		{
			this.HideAllFx();
			this.NeedOneRoot.SetActive(false);
			this.NeedTwoRoot.SetActive(false);
			this.NeedThreeRoot.SetActive(false);
			GameObject gameObject = null;
			int count = this.needCostItemList.Count;
			switch (count)
			{
			case 1:
				gameObject = this.NeedOneRoot;
				break;
			case 2:
				gameObject = this.NeedTwoRoot;
				break;
			case 3:
				gameObject = this.NeedThreeRoot;
				break;
			}
			gameObject.SetActive(true);
			for (int i = 0; i < count; i++)
			{
				int num = i + 1;
				Transform transform = gameObject.transform.Find("slotPos" + num.ToString());
				if (transform != null)
				{
					Transform tplTransform = transform.Find("SpriteTpl");
					int itemId = this.needCostItemList[i].ItemId;
					IXUISpriteAnimation ixuispriteAnimation = tplTransform.Find("Pinjie2").GetComponent("XUISpriteAnimation") as IXUISpriteAnimation;
					IXUISprite ixuisprite = tplTransform.Find("Quality").GetComponent("XUISprite") as IXUISprite;
					IXUISprite ixuisprite2 = tplTransform.Find("Icon/Icon").GetComponent("XUISprite") as IXUISprite;
					IXUILabel ixuilabel = tplTransform.Find("NumTop").GetComponent("XUILabel") as IXUILabel;
					Transform transform2 = tplTransform.Find("Star");
					IXUISprite ixuisprite3 = tplTransform.GetComponent("XUISprite") as IXUISprite;
					ulong uid = this.needCostItemList[i].Uid;
					int theItemType = this.needCostItemList[i].theItemType;
					bool isEnough = this.needCostItemList[i].IsEnough;
					int count2 = this.needCostItemList[i].Count;
					// The top number appears only when a slot costs more than one unit, so type 18
					// entries, which always carry 1, show no number.
					if (ixuilabel != null)
					{
						if (!ixuilabel.IsVisible())
						{
							ixuilabel.SetVisible(true);
						}
						if (count2 > 1)
						{
							ixuilabel.SetText(count2.ToString());
						}
						else
						{
							ixuilabel.SetText(string.Empty);
						}
					}
					// Item slots take their frame from item quality and hide the star row and the
					// advance animation, which apply only to sprites.
					if (theItemType == 4)
					{
						ItemList.RowData itemConf = XBagDocument.GetItemConf(itemId);
						if (itemConf != null)
						{
							ixuisprite.spriteName = string.Format("kuang_dj_{0}", itemConf.ItemQuality);
							ixuisprite2.SetSprite(itemConf.ItemIcon[0], itemConf.ItemAtlas[0], false, false);
							// The item id goes in the icon ID so OnCostItemOnClick can open that
							// item's access view.
							ixuisprite2.ID = (ulong)((long)itemId);
							ixuisprite2.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCostItemOnClick));
							if (ixuispriteAnimation != null && ixuispriteAnimation.IsVisible())
							{
								ixuispriteAnimation.StopAndReset();
								ixuispriteAnimation.SetVisible(false);
							}
							if (transform2.gameObject.activeInHierarchy)
							{
								transform2.gameObject.SetActive(false);
							}
						}
					}
					else if (theItemType == 18)
					{
						SpriteTable.RowData bySpriteID = this.m_doc._SpriteTable.GetBySpriteID((uint)itemId);
						if (bySpriteID != null)
						{
							ixuisprite.spriteName = string.Format("kuang_dj_{0}", bySpriteID.SpriteQuality);
							ixuisprite2.spriteName = bySpriteID.SpriteIcon;
							ixuisprite2.ID = (ulong)((long)itemId);
							ixuisprite2.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCostItemOnClick));
							// A sprite slot shows stars and the break animation only when a real
							// owned copy was bound. The uid is turned back into a list index
							// through GetIndexByUid.
							if (transform2 != null & isEnough)
							{
								if (!transform2.gameObject.activeInHierarchy)
								{
									transform2.gameObject.SetActive(true);
								}
								FightSpriteInfo fightSpriteInfo = this.m_doc.SpriteList[this.m_doc.GetIndexByUid(uid)];
								if (fightSpriteInfo != null)
								{
									this.SetStar(transform2, fightSpriteInfo.EvolutionLevel);
									if (fightSpriteInfo.BreakNum > 0U)
									{
										if (ixuispriteAnimation != null)
										{
											ixuispriteAnimation.SetVisible(true);
											ixuispriteAnimation.SetNamePrefix(this.m_doc.GetAdvanceAniSpr((int)fightSpriteInfo.BreakNum));
											ixuispriteAnimation.SetFrameRate(XTitleDocument.TITLE_FRAME_RATE);
											ixuispriteAnimation.MakePixelPerfect();
										}
									}
									else if (ixuispriteAnimation != null)
									{
										ixuispriteAnimation.StopAndReset();
										ixuispriteAnimation.SetVisible(false);
									}
								}
								else
								{
									if (transform2.gameObject.activeInHierarchy)
									{
										transform2.gameObject.SetActive(false);
									}
									if (ixuispriteAnimation != null)
									{
										ixuispriteAnimation.StopAndReset();
										ixuispriteAnimation.SetVisible(false);
									}
								}
							}
							else
							{
								if (transform2.gameObject.activeInHierarchy)
								{
									transform2.gameObject.SetActive(false);
								}
								if (ixuispriteAnimation != null)
								{
									ixuispriteAnimation.StopAndReset();
									ixuispriteAnimation.SetVisible(false);
								}
							}
						}
					}
					// An entry with IsEnough true greys the slot background and one that is not
					// enough leaves it ungreyed.
					if (isEnough)
					{
						if (ixuisprite3 != null)
						{
							ixuisprite3.SetGrey(true);
						}
					}
					else if (ixuisprite3 != null)
					{
						ixuisprite3.SetGrey(false);
					}
				}
			}
			// Only NeedItemNum rows feed this list, and AdvanceBtnOnClick checks nothing else.
			// Sprite or type 4 cost entries marked not enough do not stop the request.
			this.NotEnouchItemTypeList.Clear();
			int j = 0;
			int count3 = this.theNextRowData.NeedItemNum.Count;
			while (j < count3)
			{
				uint theItemId2 = this.theNextRowData.NeedItemNum[j, 0];
				uint num2 = this.theNextRowData.NeedItemNum[j, 1];
				ItemList.RowData itemConf2 = XBagDocument.GetItemConf((int)theItemId2);
				bool flag = (long)XBagDocument.BagDoc.GetItemCount((int)theItemId2) >= (long)((ulong)num2);
				if (!flag)
				{
					this.NotEnouchItemTypeList.Add((int)itemConf2.ItemType);
				}
				IXUISprite ixuisprite4 = null;
				IXUILabel ixuilabel2 = null;
				// Only the first two NeedItemNum rows have display slots. Later rows are still
				// checked for shortfall but are not drawn.
				if (j == 0)
				{
					ixuisprite4 = this.cost1Spr;
					ixuilabel2 = this.cost1Lb;
				}
				else if (j == 1)
				{
					ixuisprite4 = this.cost2Spr;
					ixuilabel2 = this.cost2Lb;
				}
				if (itemConf2 != null && ixuisprite4 != null && ixuilabel2 != null)
				{
					ixuisprite4.SetSprite(itemConf2.ItemIcon[0], itemConf2.ItemAtlas[0], false, false);
					// Ids below VIRTUAL_ITEM_MAX show only the amount. Other items show their
					// name, two spaces and then the amount.
					if ((long)theItemId2 < XFastEnumIntEqualityComparer<ItemEnum>.ToInt(ItemEnum.VIRTUAL_ITEM_MAX))
					{
						ixuilabel2.SetText(num2.ToString());
					}
					else
					{
						string text = XSingleton<XCommon>.singleton.StringCombine(itemConf2.ItemName[0], "  ");
						text = XSingleton<XCommon>.singleton.StringCombine(text, num2.ToString());
						ixuilabel2.SetText(text);
					}
					// On a shortfall, the tag string is put in front of the text already set, so
					// it covers either label format.
					if (!flag)
					{
						ixuilabel2.SetText(XSingleton<XCommon>.singleton.StringCombine("[DC143C]", ixuilabel2.GetText()));
					}
				}
				j++;
			}
		}

		/// <summary>
		/// Splits the level into num / MOONWORTH stars using l_stars_02, followed by the remainder
		/// using l_stars_01, across children star0..star6. If MOONWORTH were 5, level 12 would give
		/// 2 + 2 visible stars, and star4 to star6 would be hidden.
		/// </summary>
		private void SetStar(Transform ts, uint num)
		{
			uint num2 = num / XSpriteSystemDocument.MOONWORTH;
			uint num3 = num % XSpriteSystemDocument.MOONWORTH;
			// The loop is fixed at 7 children, so num2 + num3 above 7 still shows only 7 stars.
			for (int i = 0; i < 7; i++)
			{
				IXUISprite ixuisprite = ts.Find(string.Format("star{0}", i)).GetComponent("XUISprite") as IXUISprite;
				if ((long)i < (long)((ulong)(num2 + num3)))
				{
					ixuisprite.SetVisible(true);
					ixuisprite.spriteName = ((long)i < (long)((ulong)num2)) ? "l_stars_02" : "l_stars_01";
				}
				else
				{
					ixuisprite.SetVisible(false);
				}
			}
		}

		/// <summary>
		/// Hides each of the three advance effects that is present and active.
		/// </summary>
		private void HideAllFx()
		{
			if (this.AdvanceFx1 != null && this.AdvanceFx1.activeInHierarchy)
			{
				this.AdvanceFx1.gameObject.SetActive(false);
			}
			if (this.AdvanceFx2 != null && this.AdvanceFx2.activeInHierarchy)
			{
				this.AdvanceFx2.gameObject.SetActive(false);
			}
			if (this.AdvanceFx3 != null && this.AdvanceFx3.activeInHierarchy)
			{
				this.AdvanceFx3.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Shows the effect for the slot layout numbered 1 to 3 after hiding the rest; other values
		/// only hide. AdvanceBtnOnClick hands the document the cost entry count, which is in this
		/// same range.
		/// </summary>
		public void ShowFx(int theIndex)
		{
			this.HideAllFx();
			switch (theIndex)
			{
			case 1:
				this.AdvanceFx1.gameObject.SetActive(true);
				return;
			case 2:
				this.AdvanceFx2.gameObject.SetActive(true);
				return;
			case 3:
				this.AdvanceFx3.gameObject.SetActive(true);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Asks the document to refresh sprite skills before hiding the panel.
		/// </summary>
		private void OnCloseClicked(IXUISprite btn)
		{
			this.m_doc.RefreshSpriteSkill();
			this.SetVisible(false);
		}

		/// <summary>
		/// With no recorded shortfall, it stores the effect index and sends the advance request for
		/// the selected sprite, passing the chosen copy uids or null when none are needed.
		/// Otherwise, the type of the first short item picks between two tip codes: type 3 gives
		/// one, any other type gives the second.
		/// </summary>
		private void AdvanceBtnOnClick(IXUISprite spr)
		{
			if (this.NotEnouchItemTypeList.Count <= 0)
			{
				this.m_doc.SetIndexForUIFx(this.needCostItemList.Count);
				if (this.needSprites.Count > 0)
				{
					this.m_doc.QueryAdvanced(this.m_doc.CurrentSelectSpriteIndex, this.needSprites);
				}
				else
				{
					this.m_doc.QueryAdvanced(this.m_doc.CurrentSelectSpriteIndex, null);
				}
			}
			else if (this.NotEnouchItemTypeList[0] == 3)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_SHOP_LACKMONEY, "fece00");
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_REINFORCE_LACKMONEY, "fece00");
			}
		}

		/// <summary>
		/// The icon's ID carries the buff id set in RefreshSkill. The icon is marked selected
		/// before the tip is shown.
		/// </summary>
		private void OnSkillIconClicked(IXUISprite obj)
		{
			uint num = (uint)obj.ID;
			XSpriteSkillTipDlg.singleton.ItemSelector.Select(obj);
			XSpriteSkillTipDlg.singleton.ShowSpriteSkill(num, false, 0U);
		}

		/// <summary>
		/// The ID holds the item or sprite id set in RefreshCostPanel. It is passed on as an int.
		/// </summary>
		private void OnCostItemOnClick(IXUISprite spr)
		{
			ulong id = spr.ID;
			XSingleton<UiUtility>.singleton.ShowItemAccess((int)id, null, false);
		}

		private XSpriteSystemDocument m_doc;

		private IXUISprite closeBtn;

		private IXUISprite advanceBtn;

		private XUIPool m_AptitudePool;

		private IXUIList AttrgGrid;

		private XUIPool m_skillPool;

		private IXUIList skillGrid;

		private IXUISprite m_Quality;

		private IXUILabel spriteNameLb;

		private IXUILabel spritePowerLb;

		private GameObject maxAdvanceTips;

		private GameObject costRootObj;

		private IXUISprite m_Icon;

		private IXUISprite m_Frame;

		private IXUISpriteAnimation m_AdvanceAni;

		private GameObject m_Fight;

		private Transform m_StarParent;

		private IXUILabel advanceLvLb;

		private GameObject NeedOneRoot;

		private GameObject NeedTwoRoot;

		private GameObject NeedThreeRoot;

		private IXUISprite cost1Spr;

		private IXUILabel cost1Lb;

		private IXUISprite cost2Spr;

		private IXUILabel cost2Lb;

		private GameObject AdvanceFx1;

		private GameObject AdvanceFx2;

		private GameObject AdvanceFx3;

		/// <summary>
		/// Percent bonus on the aptitude cap for the current break level; it is 0 when the table
		/// has no row for that level.
		/// </summary>
		private uint CurUplimitAdd;

		/// <summary>
		/// Break level of the selected sprite, copied in refresh and read by RefreshTopSprite.
		/// </summary>
		private uint CurBreakNum;

		/// <summary>
		/// Percent bonus of the next break level; it is valid only while isMax is false.
		/// </summary>
		private uint NextUplimitAdd;

		/// <summary>
		/// Cost entries built by refresh in table order, one per type 4 row and one per required
		/// sprite unit. Its count selects the slot layout and the effect index.
		/// </summary>
		private List<SpriteAdvanceCostItem> needCostItemList = new List<SpriteAdvanceCostItem>();

		/// <summary>
		/// Table row for the next break level; null means the sprite is at max.
		/// </summary>
		private SpriteAdvanced.RowData theNextRowData;

		private bool isMax;

		/// <summary>
		/// Handle of the pending grid refresh timer, killed before each new timer and on hide and
		/// unload.
		/// </summary>
		private uint token;

		/// <summary>
		/// Uids of the owned copies bound to sprite cost slots, kept unique by refresh and sent
		/// with the advance request.
		/// </summary>
		private List<ulong> needSprites = new List<ulong>();

		/// <summary>
		/// Item types of NeedItemNum rows the bag cannot cover; empty means the advance request may
		/// be sent.
		/// </summary>
		private List<int> NotEnouchItemTypeList = new List<int>();
	}
}
