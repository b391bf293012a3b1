using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Unseal option in an equipment tooltip, shown for bound equipment. The tooltip stays to show
	/// the result.
	/// </summary>
	internal class TooltipButtonEquipDeseal : TooltipButtonOperateBase
	{
		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("EquipDeseal");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return item is XEquipItem && item.bBinding;
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			XEquipAuthenDoc.Doc.ReqEquipDeseal(mainUID);
		}
	}
}
