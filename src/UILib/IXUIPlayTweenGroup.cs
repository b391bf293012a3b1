/*
 * A tween group that can be played or reset, forwards or backwards.
 */
namespace UILib
{
	public interface IXUIPlayTweenGroup : IXUIObject
	{
		void PlayTween(bool bForward);

		void ResetTween(bool bForward);
	}
}
