/*
 * Callback for a button click; it receives the button and returns a bool.
 */
namespace UILib
{
	public delegate bool ButtonClickEventHandler(IXUIButton button);
}
