using System.Collections.Generic;
using UnityEngine;

namespace UILib
{
	// The boxes under one root that share a check handler are a group, as tabs are: checking one
	// unchecks the others first. A change of state calls the box's handler, but not a set from code
	// that unchecks it, and none while a check handler runs (a box set by a handler calls none).
	public class XUICheckBox : XUIObject, IXUICheckBox
	{
		private static bool _handling;

		private bool _checked;

		private bool _enabled = true;

		private CheckBoxOnCheckEventHandler _checkEventHandler;

		public bool bChecked
		{
			get
			{
				return this._checked;
			}
			set
			{
				this.Set(value, value);
			}
		}

		public Transform parent
		{
			get { return base.transform.parent; }
		}

		public int spriteHeight { get; set; }

		public void ForceSetFlag(bool bFlag)
		{
			this.bChecked = bFlag;
		}

		public void SetEnable(bool bEnable)
		{
			this._enabled = bEnable;
		}

		public void RegisterOnCheckEventHandler(CheckBoxOnCheckEventHandler eventHandler)
		{
			this._checkEventHandler = eventHandler;
		}

		// The engine's message for a press checks the box; a checked box stays checked in a group
		// and turns over alone. A disabled box takes none.
		private void OnClick()
		{
			if (this._enabled && (!this._checked || this.Group().Count == 0))
			{
				this.Set(!this._checked, true);
			}
		}

		private void Set(bool value, bool notify)
		{
			if (this._checked == value)
			{
				return;
			}
			if (value)
			{
				foreach (XUICheckBox box in this.Group())
				{
					box.Set(false, true);
				}
			}
			this._checked = value;
			if (notify && this._checkEventHandler != null && !XUICheckBox._handling)
			{
				XUICheckBox._handling = true;
				try
				{
					this._checkEventHandler(this);
				}
				finally
				{
					XUICheckBox._handling = false;
				}
			}
		}

		private List<XUICheckBox> Group()
		{
			List<XUICheckBox> group = new List<XUICheckBox>();
			if (this._checkEventHandler != null)
			{
				foreach (XUICheckBox box in base.transform.root.GetComponentsInChildren<XUICheckBox>(true))
				{
					if (box != this && this._checkEventHandler.Equals(box._checkEventHandler))
					{
						group.Add(box);
					}
				}
			}
			return group;
		}
	}
}
