using XMainClient.UI;

namespace XMainClient
{
	/// <summary>
	/// One button of an item tooltip's button row: its text, whether it shows and has a red point
	/// for the item, and what a click does with the main item (and the item compared with it).
	/// </summary>
	internal abstract class TooltipButtonOperateBase
	{
		// The tooltip whose button row holds this button; set when the row is set up.
		public ITooltipDlg Tooltip;

		public abstract string GetButtonText();

		public abstract bool HasRedPoint(XItem item);

		public abstract bool IsButtonVisible(XItem item);

		// Acting on the item closes the tooltip that showed it.
		public virtual void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			if (this.Tooltip != null)
			{
				this.Tooltip.HideToolTip(true);
			}
		}
	}
}
