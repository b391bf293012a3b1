/*
 * Adds an equip stunt button to item tooltips, never with a red point, shown only when the stunt
 * system is open and the item can take a stunt; a click selects the main item in XEquipStuntDoc.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class TooltipButtonEquipStunt : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("EquipStunt");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_Equip_Stunt) && XEquipStuntDoc.Doc.IsCanStunt(item.itemID);
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			XEquipStuntDoc.Doc.SelectEquip(mainUID);
		}
	}
}
