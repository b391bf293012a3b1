/*
 * A tween player. It plays, resets and stops either every tween or one group, sets a group and a
 * position tween's end points, and reports when a tween finishes.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUITweenTool : IXUIObject
	{
		void PlayTween(bool bForward, float delay = -1f);

		void ResetTween(bool bForward);

		void ResetTweenByGroup(bool bForward, int group);

		void StopTween();

		void StopTweenByGroup(int group);

		void SetTweenGroup(int group);

		void SetPositionTweenPos(int group, Vector3 from, Vector3 to);

		void RegisterOnFinishEventHandler(OnTweenFinishEventHandler eventHandler);
	}
}
