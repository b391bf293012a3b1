using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's bag: the items the server sent, counted by item id.
	/// </summary>
	internal class XBagDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBagDocument");

		public override uint ID
		{
			get
			{
				return XBagDocument.uuID;
			}
		}

		public static XBagDocument BagDoc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.XBagDoc;
			}
		}

		public List<XItem> ItemBag = new List<XItem>();

		public void AddItem(XItem item)
		{
			this.ItemBag.Add(item);
		}

		public ulong GetItemCount(int itemID)
		{
			ulong count = 0UL;
			foreach (XItem item in this.ItemBag)
			{
				if (item.itemID == itemID)
				{
					count += (ulong)item.itemCount;
				}
			}
			return count;
		}

		public XItem GetItemByUID(ulong uid)
		{
			return this.ItemBag.Find(item => item.uid == uid);
		}
	}
}
