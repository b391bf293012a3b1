namespace XMainClient.UI
{
	/// <summary>
	/// A tooltip that shows an item, beside the item it is compared with when there is one.
	/// </summary>
	internal interface ITooltipDlg
	{
		void ShowToolTip(XItem mainItem, XItem compareItem, bool bShowButtons, uint profession);

		bool HideToolTip(bool forceHide = false);

		bool IsVisible();
	}
}
