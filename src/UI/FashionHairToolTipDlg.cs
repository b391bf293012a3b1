/*
 * Tooltip dialog loaded from the GameSystem/FashionHairToolTipDlg prefab path.
 */
namespace XMainClient.UI
{
	internal class FashionHairToolTipDlg : TooltipDlg<FashionHairToolTipDlg, FashionHairToolTipBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/FashionHairToolTipDlg";
			}
		}
	}
}
