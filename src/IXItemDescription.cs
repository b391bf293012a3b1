using XMainClient.UI;

namespace XMainClient
{
	/// <summary>
	/// What goes with a kind of item: the drawer of its icon, the bag where it is worn (null when it
	/// is not worn) and the tooltip that shows it.
	/// </summary>
	internal interface IXItemDescription
	{
		XItemDrawer ItemDrawer { get; }

		XBodyBag BodyBag { get; }

		ITooltipDlg TooltipDlg { get; }
	}
}
