/*
 * Tooltip button labeled from the SpriteEquipWear string. It shows only while
 * XSpriteSystemDocument reports a selected sprite and never shows a red point. On click it asks
 * XSpriteEquipDocument to wear mainUID, and compareUID goes only to the base class.
 */
using XUtliPoolLib;

namespace XMainClient
{
	// Puts the sprite equipment on the selected sprite.
	internal class SpriteEquipTooltipButtonOperate : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("SpriteEquipWear");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite() != null;
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			XSpriteEquipDocument.Doc.ReqWearEquip(mainUID);
		}
	}
}
