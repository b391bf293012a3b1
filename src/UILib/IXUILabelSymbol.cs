/*
 * A widget whose only member is an editable InputText string.
 */
namespace UILib
{
	public interface IXUILabelSymbol : IXUIObject
	{
		string InputText { get; set; }
	}
}
