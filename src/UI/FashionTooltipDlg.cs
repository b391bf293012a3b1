/*
 * Tooltip dialog loaded from the GameSystem/FashionToolTipDlg prefab path.
 */
namespace XMainClient.UI
{
	internal class FashionTooltipDlg : TooltipDlg<FashionTooltipDlg, FashionTooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/FashionToolTipDlg";
			}
		}
	}
}
