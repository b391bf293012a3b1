namespace UILib
{
	public class XUIList : XUIObject, IXUIList
	{
		// Laying out the children only draws.
		public void Refresh()
		{
		}
	}
}
