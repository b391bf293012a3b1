using UnityEngine;

namespace UILib
{
	public class XUICheckBox : XUIObject, IXUICheckBox
	{
		private bool _checked;

		private bool _enabled = true;

		private CheckBoxOnCheckEventHandler _checkEventHandler;

		// A change of state calls the handler.
		public bool bChecked
		{
			get
			{
				return this._checked;
			}
			set
			{
				if (this._checked != value)
				{
					this._checked = value;
					if (this._checkEventHandler != null)
					{
						this._checkEventHandler(this);
					}
				}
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

		// The engine's message for a press turns the box over; a disabled box takes none.
		private void OnClick()
		{
			if (this._enabled)
			{
				this.bChecked = !this._checked;
			}
		}
	}
}
