/*
 * A text label whose text can be set and read, with a click handler.
 */
namespace UILib
{
	public interface IXUILabel : IXUIObject
	{
		void SetText(string strText);

		string GetText();

		void RegisterLabelClickEventHandler(LabelClickEventHandler eventHandler);
	}
}
