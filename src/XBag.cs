namespace XMainClient
{
	internal class XBag
	{
		public enum XItemSort
		{
			// The items in the order that their getter gives them.
			XItemSortDefault
		}
	}
}
