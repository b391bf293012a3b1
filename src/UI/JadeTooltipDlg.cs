/*
 * Tooltip dialog from the JadeToolTipDlg prefab that uses the base TooltipDlgBehaviour.
 */
namespace XMainClient.UI
{
	internal class JadeTooltipDlg : TooltipDlg<JadeTooltipDlg, TooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/JadeToolTipDlg";
			}
		}
	}
}
