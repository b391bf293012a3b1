/*
 * A label that keeps its text only in a field. When Unity sends OnClick, it hands itself to its
 * single registered click handler.
 */
namespace UILib
{
	public class XUILabel : XUIObject, IXUILabel
	{
		private string _text = string.Empty;

		private LabelClickEventHandler _clickEventHandler;

		public void SetText(string strText)
		{
			this._text = strText;
		}

		public string GetText()
		{
			return this._text;
		}

		public void RegisterLabelClickEventHandler(LabelClickEventHandler eventHandler)
		{
			// Registering replaces any earlier handler, so only the latest one is called.
			this._clickEventHandler = eventHandler;
		}

		// The engine's message for a press.
		private void OnClick()
		{
			// When no handler is registered, the click does nothing.
			if (this._clickEventHandler != null)
			{
				this._clickEventHandler(this);
			}
		}
	}
}
