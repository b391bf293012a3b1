namespace XMainClient
{
	internal class XItem
	{
		public ulong uid;
		public int itemID;
		public int itemCount;
	}
}
