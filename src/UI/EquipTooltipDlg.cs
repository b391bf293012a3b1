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
	}
}
