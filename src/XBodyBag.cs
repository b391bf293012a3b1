using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// What is worn, by slot: a slot holds one item or null; a slot past the last one set is empty.
	/// </summary>
	internal class XBodyBag
	{
		private readonly List<XItem> _slots = new List<XItem>();

		public int Length
		{
			get
			{
				return this._slots.Count;
			}
		}

		public XItem this[int index]
		{
			get
			{
				return index >= 0 && index < this._slots.Count ? this._slots[index] : null;
			}
			set
			{
				while (this._slots.Count <= index)
				{
					this._slots.Add(null);
				}
				this._slots[index] = value;
			}
		}

		public XItem GetItemByUID(ulong uid)
		{
			return this._slots.Find(item => item != null && item.uid == uid);
		}

		public bool HasItem(ulong uid)
		{
			return this._slots.Exists(item => item != null && item.uid == uid);
		}
	}
}
