namespace UILib
{
	public class XUITable : XUIObject, IXUITable
	{
		// Laying out the children only draws.
		public void RePositionNow()
		{
		}
	}
}
