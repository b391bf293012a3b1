using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Authenticate option in an equipment tooltip, shown for equipment of the authenticate table
	/// that has no random attributes yet. The tooltip stays to show the result.
	/// </summary>
	internal class TooltipButtonEquipAuthen : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("EquipAuthen");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			XEquipItem equip = item as XEquipItem;
			return equip != null && equip.authenticInfo.RandAttr.Count == 0 && XEquipAuthenDoc.Doc.GetAuthenData((uint)item.itemID) != null;
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			XEquipAuthenDoc.Doc.ReqEquipAuthen(mainUID);
		}
	}
}
