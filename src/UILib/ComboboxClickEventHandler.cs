/*
 * Callback for a combobox choice; it receives the chosen integer value.
 */
namespace UILib
{
	public delegate void ComboboxClickEventHandler(int value);
}
