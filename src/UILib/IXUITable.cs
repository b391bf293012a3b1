/*
 * A table that can lay out its children immediately.
 */
namespace UILib
{
	public interface IXUITable : IXUIObject
	{
		void RePositionNow();
	}
}
