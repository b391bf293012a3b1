/*
 * Tooltip behaviour that adds nothing to TooltipDlgBehaviour.
 */
namespace XMainClient.UI
{
	internal class AncientTooltipBehaviour : TooltipDlgBehaviour
	{
	}
}
