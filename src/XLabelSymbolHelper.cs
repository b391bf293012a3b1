namespace XMainClient
{
	/// <summary>
	/// Text for a symbol label (XUILabelSymbol), which draws an item's small icon where its text
	/// holds "[icon=item ID]".
	/// </summary>
	internal static class XLabelSymbolHelper
	{
		public static string FormatSmallIcon(int itemID)
		{
			return "[icon=" + itemID + "]";
		}

		// The icon of the item paid and, after a blank, the count paid.
		public static string FormatCostWithIconBlank(int count, ItemEnum itemID)
		{
			return XLabelSymbolHelper.FormatSmallIcon((int)itemID) + " " + count;
		}

		// The icon of the item paid and the count paid.
		public static string FormatCostWithIcon(int count, ItemEnum itemID)
		{
			return XLabelSymbolHelper.FormatSmallIcon((int)itemID) + count;
		}
	}
}
