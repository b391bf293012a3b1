/*
 * A sprite animation with a name prefix, a frame rate, sizing and reset.
 */
namespace UILib
{
	public interface IXUISpriteAnimation : IXUIObject
	{
		void SetNamePrefix(string prefix);

		void SetFrameRate(int frameRate);

		void MakePixelPerfect();

		void StopAndReset();
	}
}
