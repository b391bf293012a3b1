/*
 * Tooltip dialog loaded from the GameSystem/ItemToolTipDlg prefab path.
 */
namespace XMainClient.UI
{
	internal class ItemTooltipDlg : TooltipDlg<ItemTooltipDlg, ItemTooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/ItemToolTipDlg";
			}
		}
	}
}
