using System.Collections.Generic;
using UnityEngine;

namespace UILib
{
	// The rows are the children of this object; row i shows item i of the content, a row past the
	// content is hidden. Each row is initialised once, before its first update.
	public class XUIWrapContent : XUIObject, IXUIWrapContent
	{
		private int _contentCount;

		private readonly HashSet<Transform> _initialised = new HashSet<Transform>();

		private WrapItemInitEventHandler _itemInitEventHandler;

		private WrapItemUpdateEventHandler _itemUpdateEventHandler;

		// A copy of the first row as it was before any update: the template of the rows it lacks.
		private GameObject _tpl;

		// No caller shows what the flag selects; nothing here depends on it.
		public void SetContentCount(int count, bool flag = false)
		{
			this._contentCount = count;
			if (this._tpl == null)
			{
				// A blank prefab makes its template when asked; a wrap content built in code without
				// a row has none.
				Transform first = base.transform.childCount > 0 ? base.transform.GetChild(0) : base.transform.Find("ItemTpl");
				if (first != null)
				{
					this._tpl = (GameObject)Object.Instantiate(first.gameObject);
					this._tpl.name = first.name;
					this._tpl.SetActive(false);
				}
			}
			while (this._tpl != null && base.transform.childCount < count)
			{
				((GameObject)Object.Instantiate(this._tpl)).transform.SetParent(base.transform);
			}
			for (int i = 0; i < base.transform.childCount; i++)
			{
				Transform item = base.transform.GetChild(i);
				bool shown = i < count;
				item.gameObject.SetActive(shown);
				if (shown)
				{
					this.UpdateItem(item, i);
				}
			}
		}

		public void RefreshAllVisibleContents()
		{
			for (int i = 0; i < base.transform.childCount && i < this._contentCount; i++)
			{
				Transform item = base.transform.GetChild(i);
				if (item.gameObject.activeSelf)
				{
					this.UpdateItem(item, i);
				}
			}
		}

		public void RegisterItemInitEventHandler(WrapItemInitEventHandler eventHandler)
		{
			this._itemInitEventHandler = eventHandler;
		}

		public void RegisterItemUpdateEventHandler(WrapItemUpdateEventHandler eventHandler)
		{
			this._itemUpdateEventHandler = eventHandler;
		}

		private void UpdateItem(Transform item, int index)
		{
			if (this._initialised.Add(item) && this._itemInitEventHandler != null)
			{
				this._itemInitEventHandler(item, index);
			}
			if (this._itemUpdateEventHandler != null)
			{
				this._itemUpdateEventHandler(item, index);
			}
		}
	}
}
