using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// An artifact's tooltip: its attributes and power from the artifact table, and its suit with
	/// the effects that the artifacts worn bring.
	/// </summary>
	internal class ArtifactToolTipDlg : TooltipDlg<ArtifactToolTipDlg, ArtifactTooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/ArtifactToolTipDlg";
			}
		}

		protected override int _GetPPT(XItem item, bool bMain, ref string valueText)
		{
			XAttributes attributes = bMain ? XSingleton<TooltipParam>.singleton.mainAttributes : XSingleton<TooltipParam>.singleton.compareAttributes;
			double ppt = 0.0;
			foreach (XItemChangeAttr attr in ArtifactDocument.Doc.GetArtifactAttrs((uint)item.itemID))
			{
				ppt += XSingleton<XPowerPointCalculator>.singleton.GetPPT(attr, attributes);
			}
			valueText = ((uint)ppt).ToString();
			return (int)ppt;
		}

		protected override void SetupOtherFrame(GameObject goToolTip, XItem mainItem, XItem compareItem, bool bMain)
		{
			base.SetupOtherFrame(goToolTip, mainItem, compareItem, bMain);
			base.SetupBasicAttrFrame(goToolTip, ArtifactDocument.Doc.GetArtifactAttrs((uint)mainItem.itemID), bMain);
			this.SetupSuitFrame(goToolTip, mainItem, bMain);
		}

		// The title reads the suit's name and worn over total, e.g. "Dawn (2/3)"; an effect is lit
		// once that many artifacts of the suit are worn, the others are grey.
		private void SetupSuitFrame(GameObject goToolTip, XItem item, bool bMain)
		{
			GameObject frame = goToolTip.transform.Find("ScrollPanel/SuitFrame").gameObject;
			ArtifactSuit suit = ArtifactDocument.Doc.GetArtifactSuit((uint)item.itemID);
			frame.SetActive(suit != null);
			if (suit == null)
			{
				return;
			}
			XBodyBag bag = XSingleton<TooltipParam>.singleton.BodyBag ?? item.Description.BodyBag;
			int equiped = suit.GetEquipedCount(bag);
			AttrFrameParam attrFrameParam = new AttrFrameParam();
			attrFrameParam.Title = string.Format("{0} ({1}/{2})", suit.Name, equiped, suit.Count);
			SeqListRef<uint> effects = suit.Row.Effects;
			for (int i = 0; i < effects.Count; i++)
			{
				bool lit = effects[i, 0] <= equiped;
				AttrParam attr = default(AttrParam);
				AttrParam.ResetSb();
				AttrParam.Append(AttrParam.TextSb, XStringDefineProxy.GetString("ARTIFACT_SUIT_EFFECT", effects[i, 0]), lit ? "fece00" : "808080");
				AttrParam.Append(AttrParam.ValueSb, XAttributeCommon.GetAttrStr((int)effects[i, 1]) + " +" + effects[i, 2], lit ? "ffffff" : "808080");
				attr.SetAllFromSb();
				attrFrameParam.AttrList.Add(attr);
			}
			this.totalFrameHeight += base.SetupAttrFrame(frame, attrFrameParam, bMain);
		}
	}
}
