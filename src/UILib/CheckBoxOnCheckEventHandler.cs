/*
 * Callback for a checkbox check; it receives the checkbox and returns a bool.
 */
namespace UILib
{
	public delegate bool CheckBoxOnCheckEventHandler(IXUICheckBox iXUICheckBox);
}
