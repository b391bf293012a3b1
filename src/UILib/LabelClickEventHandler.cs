/*
 * Callback for a label click; it receives the label.
 */
namespace UILib
{
	public delegate void LabelClickEventHandler(IXUILabel label);
}
