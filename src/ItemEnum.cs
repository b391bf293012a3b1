namespace XMainClient
{
	// An item ID as the cost of something: any item of the item table can be one.
	internal enum ItemEnum
	{
		// Ids below are the currencies of the item table.
		VIRTUAL_ITEM_MAX = 100
	}
}
