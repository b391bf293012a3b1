/*
 * An item tooltip built entirely by TooltipDlg; its prefab loads from
 * UI/GameSystem/EmblemToolTipDlg.
 */
namespace XMainClient.UI
{
	internal class EmblemTooltipDlg : TooltipDlg<EmblemTooltipDlg, EmblemTooltipDlgBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/EmblemToolTipDlg";
			}
		}
	}
}
