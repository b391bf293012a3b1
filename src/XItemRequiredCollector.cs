namespace XMainClient
{
	/// <summary>
	/// Collects the items that something needs and whether the bag holds enough of all of them.
	/// </summary>
	internal class XItemRequiredCollector
	{
		public bool bItemsEnough;

		public void Init()
		{
			this.bItemsEnough = true;
		}

		// The count is scaled by the factor; one item short makes the whole not enough.
		public void GetRequiredItem(uint itemID, uint count, float factor)
		{
			if (XBagDocument.BagDoc.GetItemCount((int)itemID) < (ulong)(count * factor))
			{
				this.bItemsEnough = false;
			}
		}
	}
}
