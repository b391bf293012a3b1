/*
 * Tooltip behaviour that adds nothing to TooltipDlgBehaviour's lookups.
 */
namespace XMainClient.UI
{
	internal class FashionTooltipDlgBehaviour : TooltipDlgBehaviour
	{
	}
}
