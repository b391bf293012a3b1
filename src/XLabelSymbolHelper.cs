namespace XMainClient
{
	/// <summary>
	/// Text for a symbol label (XUILabelSymbol), which draws an item's small icon where its text
	/// holds "[icon=item ID]" or "[icon=atlas|sprite]".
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

		// The cost followed by the icon of its currency, as [icon=atlas|sprite].
		public static string FormatCostWithIcon(int cost, ItemEnum currency)
		{
			string icon;
			string atlas;
			XBagDocument.GetItemSmallIconAndAtlas((int)currency, out icon, out atlas, 0u);
			return string.Format("{0}[icon={1}|{2}]", cost, atlas, icon);
		}
	}
}
