/*
 * Adds an equip reforge button to item tooltips, never with a red point, shown only when the
 * reforge system is open and the item can be reforged; a click selects the main item in
 * XEquipReforgeDoc.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class TooltipButtonEquipReforge : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("EquipReforge");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Equip_Reforge) && XEquipReforgeDoc.Doc.IsCanReforge(item.itemID);
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			XEquipReforgeDoc.Doc.SelectEquip(mainUID);
		}
	}
}
