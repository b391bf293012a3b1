namespace UILib
{
	public class XUIButton : XUIObject, IXUIButton
	{
		private ButtonClickEventHandler _clickEventHandler;

		private bool _enabled = true;

		private bool _grey;

		private float _alpha = 1f;

		public void RegisterClickEventHandler(ButtonClickEventHandler eventHandler)
		{
			this._clickEventHandler = eventHandler;
		}

		// No caller shows what the second flag selects; nothing here depends on it.
		public void SetEnable(bool bEnable, bool flag = false)
		{
			this._enabled = bEnable;
		}

		public void SetGrey(bool bGrey)
		{
			this._grey = bGrey;
		}

		public void SetAlpha(float alpha)
		{
			this._alpha = alpha;
		}

		// The engine's message for a press; a disabled button takes none.
		private void OnClick()
		{
			if (this._enabled && this._clickEventHandler != null)
			{
				this._clickEventHandler(this);
			}
		}
	}
}
