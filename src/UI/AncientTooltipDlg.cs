/*
 * Tooltip dialog loaded from the GameSystem/AncientToolTipDlg prefab path.
 */
namespace XMainClient.UI
{
	internal class AncientTooltipDlg : TooltipDlg<AncientTooltipDlg, AncientTooltipBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/AncientToolTipDlg";
			}
		}
	}
}
