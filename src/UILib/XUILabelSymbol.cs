/*
 * A symbol label whose InputText starts as an empty string.
 */
namespace UILib
{
	public class XUILabelSymbol : XUIObject, IXUILabelSymbol
	{
		public string InputText { get; set; } = string.Empty;
	}
}
