namespace UILib
{
	public class XUIButton : XUIObject, IXUIButton
	{
		private ButtonClickEventHandler _clickEventHandler;

		public void RegisterClickEventHandler(ButtonClickEventHandler eventHandler)
		{
			this._clickEventHandler = eventHandler;
		}

		// The engine's message for a press.
		private void OnClick()
		{
			if (this._clickEventHandler != null)
			{
				this._clickEventHandler(this);
			}
		}
	}
}
