/*
 * A progress bar with a float value that can be set.
 */
namespace UILib
{
	public interface IXUIProgress : IXUIObject
	{
		float value { get; set; }
	}
}
