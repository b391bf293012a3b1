namespace UILib
{
	public class XUILabel : XUIObject, IXUILabel
	{
		private string _text = string.Empty;

		public void SetText(string strText)
		{
			this._text = strText;
		}

		public string GetText()
		{
			return this._text;
		}
	}
}
