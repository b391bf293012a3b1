namespace XMainClient
{
	// An item ID as the cost of something: any item of the item table can be one.
	internal enum ItemEnum
	{
	}
}
