using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Text for symbol labels, which draw an image where their text holds "[s=atlas/sprite]".
	/// </summary>
	internal static class XLabelSymbolHelper
	{
		// The item's icon; an item that is not in the item table gives no image.
		public static string FormatSmallIcon(int itemID)
		{
			ItemList.RowData data = XBagDocument.GetItemConf(itemID);
			if (data == null)
			{
				return string.Empty;
			}
			return "[s=" + data.ItemAtlas[0] + "/" + data.ItemIcon[0] + "]";
		}
	}
}
