/*
 * Callback for a finished tween; it receives the tween tool.
 */
namespace UILib
{
	public delegate void OnTweenFinishEventHandler(IXUITweenTool iPlayTween);
}
