/*
 * A button widget with a click handler, enabling, greying and alpha.
 */
namespace UILib
{
	public interface IXUIButton : IXUIObject
	{
		void RegisterClickEventHandler(ButtonClickEventHandler eventHandler);

		void SetEnable(bool bEnable, bool flag = false);

		void SetGrey(bool bGrey);

		void SetAlpha(float alpha);
	}
}
