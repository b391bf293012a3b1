using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The view of a machine armor's break to its next star level, opened from the chip panel.
	/// </summary>
	internal class XMachineBreakView : DlgBase<XMachineBreakView, XMachineBreakViewBehavior>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/MachineArmor/MachineBreakView";
			}
		}

		public uint MechaID { get; private set; }

		public uint MechaLevel { get; private set; }

		public void SetVisibleWithMechaIDAndLevel(uint mechaID, uint level)
		{
			this.MechaID = mechaID;
			this.MechaLevel = level;
			this.SetVisible(true, true);
		}
	}
}
