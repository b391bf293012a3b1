/*
 * A progress widget that only stores its value.
 */
namespace UILib
{
	public class XUIProgress : XUIObject, IXUIProgress
	{
		public float value { get; set; }
	}
}
