/*
 * A slider widget that only stores its value.
 */
namespace UILib
{
	public class XUISlider : XUIObject, IXUISlider
	{
		public float Value { get; set; }
	}
}
