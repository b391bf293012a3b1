/*
 * Tooltip button whose label comes from the string table under SpriteEquipTakeOff. It is always
 * shown, never marked with a red point, and on click sends mainUID to
 * XSpriteEquipDocument.ReqTakeOffEquip.
 */
using XUtliPoolLib;

namespace XMainClient
{
	// Takes the sprite equipment off the selected sprite.
	internal class SpriteEquipTakeOff : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("SpriteEquipTakeOff");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return true;
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			XSpriteEquipDocument.Doc.ReqTakeOffEquip(mainUID);
		}
	}
}
