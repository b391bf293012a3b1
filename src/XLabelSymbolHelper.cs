namespace XMainClient
{
	/// <summary>
	/// Text for symbol labels, which draw an item's small icon where the text holds it as
	/// [icon=atlas|sprite].
	/// </summary>
	internal static class XLabelSymbolHelper
	{
		// The cost followed by the icon of its currency.
		public static string FormatCostWithIcon(int cost, ItemEnum currency)
		{
			string icon;
			string atlas;
			XBagDocument.GetItemSmallIconAndAtlas((int)currency, out icon, out atlas, 0u);
			return string.Format("{0}[icon={1}|{2}]", cost, atlas, icon);
		}
	}
}
