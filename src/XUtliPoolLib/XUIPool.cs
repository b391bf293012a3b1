using System.Collections.Generic;
using UILib;
using UnityEngine;

namespace XUtliPoolLib
{
	// Copies of a template, made under a parent and handed out and taken back. The template itself
	// is hidden. No caller shows what the bool arguments select; nothing here depends on them.
	public class XUIPool
	{
		public GameObject _tpl;

		private GameObject _parent;

		private readonly object _uiTool;

		// Free copies, first handed out first; those that FakeReturnAll frees stay shown.
		private readonly List<GameObject> _free = new List<GameObject>();

		private readonly List<GameObject> _used = new List<GameObject>();

		public XUIPool(object uiTool)
		{
			this._uiTool = uiTool;
		}

		public int ActiveCount
		{
			get { return this._used.Count; }
		}

		public Vector3 TplPos
		{
			get { return this._tpl.transform.localPosition; }
		}

		// A template's size is that of its sprite.
		public int TplWidth
		{
			get
			{
				IXUISprite sprite = this._tpl.GetComponent<IXUISprite>();
				return sprite == null ? 0 : sprite.spriteWidth;
			}
		}

		public int TplHeight
		{
			get
			{
				IXUISprite sprite = this._tpl.GetComponent<IXUISprite>();
				return sprite == null ? 0 : sprite.spriteHeight;
			}
		}

		public void SetupPool(GameObject parent, GameObject tpl, uint count, bool flag)
		{
			this._parent = parent;
			this._tpl = tpl;
			tpl.SetActive(false);
			for (uint i = 0; i < count; i++)
			{
				this._free.Add(this.Make());
			}
		}

		public GameObject FetchGameObject(bool flag = false)
		{
			GameObject go;
			if (this._free.Count > 0)
			{
				go = this._free[0];
				this._free.RemoveAt(0);
			}
			else
			{
				go = this.Make();
			}
			go.SetActive(true);
			this._used.Add(go);
			return go;
		}

		public void ReturnAll(bool flag = false)
		{
			foreach (GameObject go in this._used)
			{
				go.SetActive(false);
			}
			this._free.AddRange(this._used);
			this._used.Clear();
		}

		public void FakeReturnAll()
		{
			this._free.InsertRange(0, this._used);
			this._used.Clear();
		}

		public void ActualReturnAll(bool flag = false)
		{
			foreach (GameObject go in this._free)
			{
				go.SetActive(false);
			}
		}

		private GameObject Make()
		{
			GameObject go = (GameObject)Object.Instantiate(this._tpl);
			go.transform.SetParent(this._parent.transform);
			go.SetActive(false);
			return go;
		}
	}
}
