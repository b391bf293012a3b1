/*
 * Equipment tooltip loaded from GameSystem/EquipToolTipDlg. Its first button row holds the
 * authenticate, deseal, reforge and stunt operations, and that row is shown only on the main
 * tooltip when buttons are on. After the base attribute frames, it appends one frame listing the
 * random attributes of authenticated equipment. Refresh redraws the tooltip from the items the bag
 * holds now.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class EquipTooltipDlg : TooltipDlg<EquipTooltipDlg, EquipTooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/EquipToolTipDlg";
			}
		}

		protected override void Init()
		{
			base.Init();
			// Row 0 is the row that SetupToolTipButtons later makes visible for the main tooltip.
			this.m_OperateList[0, 0] = new TooltipButtonEquipAuthen();
			this.m_OperateList[0, 1] = new TooltipButtonEquipDeseal();
			this.m_OperateList[0, 2] = new TooltipButtonEquipReforge();
			this.m_OperateList[0, 3] = new TooltipButtonEquipStunt();
		}

		protected override void SetupToolTipButtons(GameObject goToolTip, XItem item, bool bMain)
		{
			base.SetupToolTipButtons(goToolTip, item, bMain);
			if (this.bShowButtons && bMain)
			{
				this._SetupButtonVisiability(goToolTip, 0, item);
			}
		}

		// Below the basic attributes, the random ones the equipment was authenticated with.
		protected override void SetAllAttrFrames(GameObject goToolTip, XAttrItem item, XAttrItem compareItem, bool bMain)
		{
			base.SetAllAttrFrames(goToolTip, item, compareItem, bMain);
			XEquipItem equip = item as XEquipItem;
			// Items that are not equipment, and equipment with no random attributes, get no extra
			// frame.
			if (equip == null || equip.authenticInfo.RandAttr.Count == 0)
			{
				return;
			}
			GameObject frame = base.uiBehaviour.m_AttrFramePool.FetchGameObject(false);
			// The pooled frame is moved under this tooltip's ScrollPanel.
			frame.transform.parent = goToolTip.transform.Find("ScrollPanel");
			AttrFrameParam param = new AttrFrameParam();
			param.Title = XStringDefineProxy.GetString("TOOLTIP_PREFIX_ATTR");
			foreach (XAuthenticTuple attr in equip.authenticInfo.RandAttr)
			{
				// Type 4 names a buff, not an attribute.
				if (attr.Type == 4u)
				{
					continue;
				}
				AttrParam line = default(AttrParam);
				// Each line is built in AttrParam's shared text and value builders, which are
				// reset before each attribute and read into the line by SetAllFromSb.
				AttrParam.ResetSb();
				AttrParam.Append(AttrParam.TextSb, XAttributeCommon.GetAttrStr((int)attr.AttrId), attr.Color);
				AttrParam.Append(AttrParam.ValueSb, XAttributeCommon.GetAttrValueStr((int)attr.AttrId, (int)attr.AttrValue), attr.Color);
				line.SetAllFromSb();
				param.AttrList.Add(line);
			}
			// If every random attribute has type 4, the frame is still appended, holding only its
			// title.
			this.AppendFrame(frame, this.SetupAttrFrame(frame, param, bMain), base.uiBehaviour.m_AttrFramePool.TplPos);
		}

		// While it shows, the tooltip shows its items again as the bag holds them now.
		public void Refresh()
		{
			XItem item = XBagDocument.BagDoc.GetItemByUID(this.m_MainUID);
			// Nothing is redrawn while the dialog is hidden or when the main item has left the
			// bag; the compare item may be null.
			if (base.IsVisible() && item != null)
			{
				this.ShowToolTip(item, XBagDocument.BagDoc.GetItemByUID(this.m_CompareUID), this.bShowButtons, this.profession);
			}
		}
	}
}
