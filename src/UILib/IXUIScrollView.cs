/*
 * A scroll view that can reset its position or set its horizontal drag position.
 */
namespace UILib
{
	public interface IXUIScrollView : IXUIObject
	{
		void ResetPosition();

		void SetDragPositionX(float x);
	}
}
