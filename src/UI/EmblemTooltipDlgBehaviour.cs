/*
 * Adds no members, so the emblem tooltip uses TooltipDlgBehaviour's widgets unchanged.
 */
namespace XMainClient.UI
{
	internal class EmblemTooltipDlgBehaviour : TooltipDlgBehaviour
	{
	}
}
