/*
 * A list widget that can be told to refresh itself.
 */
namespace UILib
{
	public interface IXUIList : IXUIObject
	{
		void Refresh();
	}
}
