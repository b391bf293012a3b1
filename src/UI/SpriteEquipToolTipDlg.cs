/*
 * Builds the tooltip for sprite equipment on top of the shared tooltip dialog. Init wires the
 * button operations, and the overridden hooks fill the top frame (level, profession, equip part),
 * an aptitude line, a random-attribute frame and a suit-bonus frame. Frame entries are built
 * through AttrFrameParam lists whose text goes into AttrParam's static string builders, so every
 * entry resets them before appending and calls SetAllFromSb after. The suit frame and the aptitude
 * value read shared state from the TooltipParam singleton (BodyBag, bEquiped, main and compare
 * attributes), and the suit frame fills BodyBag from the selected sprite when it is empty.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;


namespace XMainClient.UI
{
	internal class SpriteEquipToolTipDlg : TooltipDlg<SpriteEquipToolTipDlg, SpriteEquipToolTipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/SpriteEquipToolTipDlg";
			}
		}

		protected override int compareWindowDistance
		{
			get
			{
				return 20;
			}
		}

		protected override void Init()
		{
			base.Init();
			// The first index groups the operations: SetupToolTipButtons passes 1 when the item is
			// already in the selected sprite's equipment bag and 0 otherwise.
			m_OperateList[0, 0] = new SpriteEquipTooltipButtonOperate();
			m_OperateList[0, 1] = new TooltipButtonOperateSell();
			m_OperateList[0, 2] = new TooltipButtonOperateRecycle(XSysDefine.XSys_SpriteSystem);
			m_OperateList[1, 0] = new SpriteEquipTakeOff();
		}

		/// <summary>
		/// Only XSpriteEquipItem instances get an attribute frame, built from the item alone under
		/// the ScrollPanel child; compareItem is not used.
		/// </summary>
		protected override void SetAllAttrFrames(GameObject goToolTip, XAttrItem item, XAttrItem compareItem, bool bMain)
		{
			if (!(item is XSpriteEquipItem))
			{
				return;
			}
			GameObject goToolTip2 = goToolTip.transform.Find("ScrollPanel").gameObject;
			SetupRandomAttrFrame(goToolTip2, item, bMain);
		}

		/// <summary>
		/// Adds one frame listing every non-null random attribute, and no frame when the item has
		/// none; the cast is unchecked because SetAllAttrFrames has already filtered out other item
		/// types.
		/// </summary>
		private void SetupRandomAttrFrame(GameObject goToolTip, XItem mainItem, bool bMain)
		{
			XSpriteEquipItem xSpriteEquipItem = mainItem as XSpriteEquipItem;
			if(xSpriteEquipItem.randomAttrInfo.RandAttr.Count == 0)
			{
				return;
			}
			// The frame is taken from the behaviour's attribute frame pool and reparented under
			// the scroll panel before it is filled.
			GameObject gameObject = uiBehaviour.m_AttrFramePool.FetchGameObject(false);
			gameObject.transform.parent = goToolTip.transform;
			AttrFrameParam attrFrameParam = new AttrFrameParam();
			attrFrameParam.Title = XStringDefineProxy.GetString("TOOLTIP_PREFIX_ATTR");
			List<SpriteEquipSingleRanAttr> rANs = xSpriteEquipItem.randomAttrInfo.RandAttr;
			for (int i = 0; i < rANs.Count; i++)
			{
				SpriteEquipSingleRanAttr attr = rANs[i];
				if(attr != null)
				{
					AttrParam item = default(AttrParam);
					// The AttrParam builders are static and shared, so they are cleared for each
					// attribute before its markup is appended.
					AttrParam.ResetSb();
					item.IsShowTipsIcon = attr.IsTreasure;
					item.IconName = "icon_jlsx_jp";
					string before, after;
					GetAutenString(attr, out before, out after);
					// Both sides are wrapped in the attribute's color tag and closed with [-]; for
					// example a type 1 attribute with value 30, Min 10 and Max 50 gives a value
					// string of the tag, 30, " [10 - 50] " and [-].
					AttrParam.TextSb.Append("[").Append(attr.ColorStr).Append("]").Append(before).Append("[-]");
					AttrParam.ValueSb.Append("[").Append(attr.ColorStr).Append("]").Append(after);
					// Type 4 entries are buffs, so the Min to Max bracket is added only for the
					// other types.
					if (attr.AttrLibType != 4u)
					{
						AttrParam.ValueSb.Append(" [");
						AttrParam.ValueSb.Append(attr.Min);
						AttrParam.ValueSb.Append(" - ");
						AttrParam.ValueSb.Append(attr.Max);
						AttrParam.ValueSb.Append("] ");
					}
					AttrParam.ValueSb.Append("[-]");
					item.SetAllFromSb();
					attrFrameParam.AttrList.Add(item);
				}
			}
			// The filled frame is appended at the pool template position and its parent is marked
			// as changed for the UI tool.
			AppendFrame(gameObject, SetupAttrFrame(gameObject, attrFrameParam, bMain), uiBehaviour.m_AttrFramePool.TplPos);
			XSingleton<XGameUI>.singleton.m_uiTool.MarkParentAsChanged(gameObject);
		}

		/// <summary>
		/// Splits one random attribute into a label (before) and a value (after) by library type:
		/// type 1 gives the attribute name and raw value, types 2 and 3 give the name and a
		/// percentage, type 4 gives only the name of the buff found by AttrId and AttrValue, and
		/// any other type gives two empty strings.
		/// </summary>
		private void GetAutenString(SpriteEquipSingleRanAttr data, out string before, out string after)
		{
			uint attrLibType = data.AttrLibType;
			switch (attrLibType)
			{
			case 1u:
			{
				before = XAttributeCommon.GetAttrStr((int)data.AttrId);
				uint attrValue = data.AttrValue;
				after = attrValue.ToString();
				return;
			}
			case 2u:
			case 3u:
				before = XAttributeCommon.GetAttrStr((int)data.AttrId);
				// For example an AttrValue of 12 becomes "12%".
				after = string.Format("{0}%", data.AttrValue);
				return;
			case 4u:
			{
				BuffTable.RowData buffData = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)data.AttrId, (int)data.AttrValue);
				// A missing buff row leaves an empty label instead of failing.
				if (buffData == null)
				{
					before = string.Empty;
				}
				else
				{
					before = buffData.BuffName;
				}
				after = string.Empty;
				return;
			}
			}
			before = string.Empty;
			after = string.Empty;
		}

		/// <summary>
		/// Fills top-frame label slots 0 to 2 with level, profession and equipment part; the part
		/// name is empty when the item ID has no sprite-equipment row.
		/// </summary>
		protected override void SetupTopFrame(GameObject goToolTip, ItemList.RowData data, bool bMain, XItem instanceData = null, XItem compareData = null)
		{
			base.SetupTopFrame(goToolTip, data, bMain, instanceData, compareData);
			GameObject gameObject = goToolTip.transform.Find("TopFrame/State").gameObject;
			_SetupLevel(goToolTip, data, 0);
			_SetupProf(goToolTip, data, bMain, instanceData, 1);
			SpriteEquipList.RowData spriteEquipRow = XSpriteEquipDocument.GetSpriteEquipRow((uint)data.ItemID);
			_SetTopFrameLabel(goToolTip, 2, XStringDefineProxy.GetString("ToolTipText_Part"), (spriteEquipRow != null) ? XSingleton<UiUtility>.singleton.GetSpriteEquipPartName((SpriteEquipPosition)spriteEquipRow.EquipPos) : string.Empty);
			// The State marker is hidden on the main tooltip unless the item is equipped, and is
			// always shown on the compare tooltip.
			gameObject.SetActive(!bMain || XSingleton<TooltipParam>.singleton.bEquiped);
		}

		/// <summary>
		/// With an item instance the aptitude line shows the text from _GetPPT; without one the
		/// frame is hidden and its sprite height is subtracted from totalFrameHeight so the tooltip
		/// height no longer counts it.
		/// </summary>
		protected override void _SetupPPTFrame(GameObject goToolTip, ItemList.RowData data, bool bMain, XItem instanceData = null, XItem compareData = null)
		{
			Transform transform = goToolTip.transform.Find("TopFrame/PPTFrame");
			if (transform == null)
			{
				return;
			}
			if (instanceData == null)
			{
				IXUISprite ixuisprite = transform.GetComponent("XUISprite") as IXUISprite;
				totalFrameHeight -= ixuisprite.spriteHeight;
				transform.gameObject.SetActive(false);
				return;
			}
			transform.gameObject.SetActive(true);
			Transform transform2 = transform.Find("DeSealTime");
			transform2.gameObject.SetActive(true);
			IXUILabel ixuilabel = (transform2.Find("Value").GetComponent("XUILabel") as IXUILabel);
			string source = string.Empty;
			_GetPPT(instanceData, bMain, ref source);
			ixuilabel.SetText(string.Format(XSingleton<XStringTable>.singleton.GetString("Aptitude"), source));
		}

		/// <summary>
		/// Returns the rating as an int and writes its text: non-sprite items return -1 with
		/// valueText unchanged, preview items return -1 with "???". The rating uses the main or
		/// compare attributes by bMain and is truncated, so 1234.8 gives 1234.
		/// </summary>
		protected override int _GetPPT(XItem item, bool bMain, ref string valueText)
		{
			XSpriteEquipItem xSpriteEquipItem = item as XSpriteEquipItem;
			if (xSpriteEquipItem == null)
			{
				return -1;
			}
			XAttributes xAttributes = bMain ? XSingleton<TooltipParam>.singleton.mainAttributes : XSingleton<TooltipParam>.singleton.compareAttributes;
			double pPt = xSpriteEquipItem.randomAttrInfo.GetPPt(xAttributes);
			if (xSpriteEquipItem.randomAttrInfo.IsPreview)
			{
				valueText = "???";
				return -1;
			}
			valueText = ((uint)pPt).ToString();
			return (int)pPt;
		}

		/// <summary>
		/// The suit frame is filled before the base class sets up its other frames.
		/// </summary>
		protected override void SetupOtherFrame(GameObject goToolTip, XItem mainItem, XItem compareItem, bool bMain)
		{
			_SetupSuitFrame(goToolTip, mainItem, compareItem, bMain);
			base.SetupOtherFrame(goToolTip, mainItem, compareItem, bMain);
		}

		/// <summary>
		/// Lists the suit's bonus tiers under an (equipped/total) title; the frame is hidden when
		/// there is no item or item config, no sprite-equipment row, no suit, or no non-empty bonus
		/// entry.
		/// </summary>
		private void _SetupSuitFrame(GameObject goToolTip, XItem mainItem, XItem compareItem, bool bMain)
		{
			IXUISprite ixuisprite = goToolTip.transform.Find("ScrollPanel/SuitFrame").GetComponent("XUISprite") as IXUISprite;
			if (mainItem == null || mainItem.itemConf == null)
			{
				ixuisprite.SetVisible(false);
				return;
			}
			SpriteEquipList.RowData spriteEquipRow = XSpriteEquipDocument.GetSpriteEquipRow((uint)mainItem.itemID);
			if (spriteEquipRow == null)
			{
				ixuisprite.SetVisible(false);
				return;
			}
			SpriteEquipSuit.RowData suit = XSpriteEquipDocument.SuitMgr.GetSuit((uint)mainItem.itemID);
			if (suit == null)
			{
				ixuisprite.SetVisible(false);
				return;
			}
			ixuisprite.SetVisible(true);
			FightSpriteInfo fightSpriteInfo = XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite();
			// BodyBag is taken from the selected sprite only when nothing has set it;
			// XSpriteEquipHandler sets it before opening an equipped item's tooltip.
			if(XSingleton<TooltipParam>.singleton.BodyBag == null && fightSpriteInfo != null)
			{
				XSingleton<TooltipParam>.singleton.BodyBag = fightSpriteInfo.SpriteEquipBag;
			}
			int num = SpriteEquipSuitMgr.GetEquipedSuits(suit, XSingleton<TooltipParam>.singleton.BodyBag, null);
			// On the main tooltip, when WillChangeEquipedCount reports that this item changes the
			// equipped count, the shown count includes it.
			if (bMain && SpriteEquipSuitMgr.WillChangeEquipedCount(suit, (uint)mainItem.itemID, XSingleton<TooltipParam>.singleton.BodyBag))
			{
				num++;
			}
			int num2 = 0;
			AttrFrameParam attrFrameParam = new AttrFrameParam();
			for (int i = 0; i < SpriteEquipSuitMgr.GetEffectDataCount(); i++)
			{
				uint attrValue;
				uint attrId = SpriteEquipSuitMgr.GetEffectData(suit, i, out attrValue);
				// Entries whose id and value are both zero are skipped; num2 counts the ones
				// added.
				if (attrId != 0u || attrValue != 0u)
				{
					string color;
					string valueColor;
					// Tier i uses the active colors when i is at most the equipped count,
					// otherwise both parts share the other color; with 2 pieces counted, tiers 0
					// to 2 are active.
					if (i <= num)
					{
						valueColor = "ffffff";
						color = XSingleton<UiUtility>.singleton.GetColorStr(new Color(0.99607843f, 0.80784315f, 0f));
					}
					else
					{
						valueColor = XSingleton<UiUtility>.singleton.GetColorStr(new Color(0.5019608f, 0.5019608f, 0.5019608f));
						color = valueColor;
					}
					AttrParam item = default(AttrParam);
					AttrParam.ResetSb();
					AttrParam.Append(AttrParam.TextSb, XStringDefineProxy.GetString("EQUIP_SUIT_EFFECT", new object[]
					{
						i
					}), color);
					string valueStr = GetValueStr(attrId, attrValue);
					AttrParam.Append(AttrParam.ValueSb, valueStr, valueColor);
					item.SetAllFromSb();
					attrFrameParam.AttrList.Add(item);
					num2++;
				}
			}
			if (num2 > 0)
			{
				// For example 2 counted pieces of a 4-piece suit gives "(2/4)".
				attrFrameParam.Title = string.Format("({0}/{1})", num, suit.SuitNum);
				AppendFrame(ixuisprite.gameObject, SetupAttrFrame(ixuisprite.gameObject, attrFrameParam, bMain), null);
				return;
			}
			ixuisprite.SetVisible(false);
		}

		/// <summary>
		/// An attrId of 0 is shown as a localized prefix plus "+value%", so 15 gives the prefix
		/// followed by "+15%"; any other id shows the attribute name followed by its formatted
		/// value.
		/// </summary>
		private string GetValueStr(uint attrId, uint attrValue)
		{
			if(attrId == 0u)
			{
				return string.Format("{0}{1}", XSingleton<XStringTable>.singleton.GetString("SpriteEquipAddPecent"), string.Format("+{0}%", attrValue));
			}
			return string.Format("{0}{1}", XStringDefineProxy.GetString((XAttributeDefine)attrId), XAttributeCommon.GetAttrValueStr((int)attrId, (int)attrValue));
		}

		/// <summary>
		/// Visibility is chosen only for the main tooltip and only when buttons are shown; the
		/// compare tooltip keeps what the base class set.
		/// </summary>
		protected override void SetupToolTipButtons(GameObject goToolTip, XItem item, bool bMain)
		{
			base.SetupToolTipButtons(goToolTip, item, bMain);
			if (!bShowButtons)
			{
				return;
			}
			if (bMain)
			{
				FightSpriteInfo fightSpriteInfo = XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite();
				if (fightSpriteInfo != null && fightSpriteInfo.SpriteEquipBag.HasItem(item.uid))
				{
					_SetupButtonVisiability(goToolTip, 1, item);
					return;
				}
				_SetupButtonVisiability(goToolTip, 0, item);
			}
		}

		/// <summary>
		/// After a successful base hide, the behaviour's pooled description frames are returned as
		/// well; a refused hide is passed back unchanged.
		/// </summary>
		public override bool HideToolTip(bool forceHide = false)
		{
			bool flag = base.HideToolTip(forceHide);
			if (!flag)
			{
				return flag;
			}
			if (uiBehaviour.m_DesFramePool != null)
			{
				uiBehaviour.m_DesFramePool.ReturnAll(false);
			}
			return true;
		}
	}
}
