namespace XMainClient
{
	// Item ids of the currencies; a cost names its currency by one of them.
	internal enum ItemEnum
	{
	}
}
