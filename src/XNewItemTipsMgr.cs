using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// Items marked new, by uid with their kind, until they are opened or the set is cleared.
	/// </summary>
	internal class XNewItemTipsMgr
	{
		// Set when a view has shown the marks; only then does TryClear clear them.
		public bool bCanClear;

		private Dictionary<ulong, ItemType> m_NewItems = new Dictionary<ulong, ItemType>();

		public bool IsNew(ulong uid)
		{
			return this.m_NewItems.ContainsKey(uid);
		}

		// Takes the item's mark off, or with bAllOfType every mark of its kind.
		public void RemoveItem(ulong uid, ItemType type, bool bAllOfType)
		{
			if (!bAllOfType)
			{
				this.m_NewItems.Remove(uid);
				return;
			}
			foreach (ulong key in new List<ulong>(this.m_NewItems.Keys))
			{
				if (this.m_NewItems[key] == type)
				{
					this.m_NewItems.Remove(key);
				}
			}
		}

		public void TryClear()
		{
			if (!this.bCanClear)
			{
				return;
			}
			this.m_NewItems.Clear();
			this.bCanClear = false;
		}
	}
}
