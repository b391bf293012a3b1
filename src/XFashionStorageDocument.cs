/*
 * Tracks which fashion items are on display in the storage and answers per-part and hair-tab
 * queries from two tables. The static Execute queues the fashion list and hair tables on a shared
 * async loader, and GetPartItems and GetHairTabs read those static tables, so they rely on that
 * load. DisplayFashion is replaced whole by UpdateDisplay and patched in place by ItemUpdate.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The fashion storage: the fashions on display that the server reports.
	/// </summary>
	internal class XFashionStorageDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFashionStorageDocument");

		public override uint ID
		{
			get
			{
				return XFashionStorageDocument.uuID;
			}
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static FashionList m_FashionList = new FashionList();

		private static FashionHair m_FashionHair = new FashionHair();

		public static void Execute(OnLoadedCallback callback = null)
		{
			XFashionStorageDocument.AsyncLoader.AddTask("Table/FashionList", XFashionStorageDocument.m_FashionList, false);
			XFashionStorageDocument.AsyncLoader.AddTask("Table/FashionHair", XFashionStorageDocument.m_FashionHair, false);
			XFashionStorageDocument.AsyncLoader.Execute(callback);
		}

		public List<uint> DisplayFashion { get; private set; } = new List<uint>();

		// The part's name is the string keyed by the part's number.
		public static string GetFashionStoragePartName(FashionStoragePosition position)
		{
			// The key is the prefix followed by the enum's integer value; for example, a position
			// whose value is 3 looks up FashionStoragePart3.
			return XStringDefineProxy.GetString("FashionStoragePart" + XFastEnumIntEqualityComparer<FashionStoragePosition>.ToInt(position));
		}

		public void ItemUpdate(List<uint> addItems, List<uint> delItems)
		{
			// Additions skip IDs already listed. Additions run before removals, so an ID that
			// appears in both lists ends up removed.
			for (int i = 0; i < addItems.Count; i++)
			{
				if (!this.DisplayFashion.Contains(addItems[i]))
				{
					this.DisplayFashion.Add(addItems[i]);
				}
			}
			for (int i = 0; i < delItems.Count; i++)
			{
				// List.Remove drops only the first match and ignores IDs that are not present.
				this.DisplayFashion.Remove(delItems[i]);
			}
		}

		public void UpdateDisplay(UpdateDisplayItems data)
		{
			// The list constructor copies the server's IDs, so later edits to DisplayFashion leave
			// the message untouched. Duplicates in the message are kept.
			this.DisplayFashion = new List<uint>(data.item_id);
		}

		// The stored fashions worn on the part, by the fashion table.
		public List<uint> GetPartItems(FashionStoragePosition position)
		{
			return this.DisplayFashion.FindAll(delegate(uint itemID)
			{
				// IDs with no row in the fashion list table are left out of the result instead of
				// causing an error.
				FashionList.RowData row = XFashionStorageDocument.m_FashionList.GetByItemID((int)itemID);
				return row != null && row.EquipPos == XFastEnumIntEqualityComparer<FashionStoragePosition>.ToInt(position);
			});
		}

		// A tab for each hair of the hair table.
		public List<FashionStorageHairColor> GetHairTabs()
		{
			List<FashionStorageHairColor> tabs = new List<FashionStorageHairColor>();
			// A new list is built on every call, with the tabs in table order.
			foreach (FashionHair.RowData row in XFashionStorageDocument.m_FashionHair.Table)
			{
				tabs.Add(new FashionStorageHairColor(row));
			}
			return tabs;
		}
	}
}
