/*
 * A slider with a float Value that can be set.
 */
namespace UILib
{
	public interface IXUISlider : IXUIObject
	{
		float Value { get; set; }
	}
}
