using System.Collections.Generic;
using UnityEngine;

namespace UILib
{
	// Nothing is drawn, so a tween has no length: a group once played finishes on the next frame
	// (after its delay, when one is given) and calls the finish handler.
	public class XUIPlayTween : XUIObject, IXUITweenTool
	{
		private int _group;

		private bool _forward = true;

		// The groups playing, with the delay each has left.
		private readonly Dictionary<int, float> _playing = new Dictionary<int, float>();

		private OnTweenFinishEventHandler _finishEventHandler;

		public void PlayTween(bool bForward, float delay = -1f)
		{
			this._forward = bForward;
			this._playing[this._group] = delay > 0f ? delay : 0f;
		}

		public void ResetTween(bool bForward)
		{
			this.ResetTweenByGroup(bForward, this._group);
		}

		public void ResetTweenByGroup(bool bForward, int group)
		{
			this._forward = bForward;
			this._playing.Remove(group);
		}

		// A stopped tween does not finish.
		public void StopTween()
		{
			this.StopTweenByGroup(this._group);
		}

		public void StopTweenByGroup(int group)
		{
			this._playing.Remove(group);
		}

		public void SetTweenGroup(int group)
		{
			this._group = group;
		}

		// Positions only move what is drawn.
		public void SetPositionTweenPos(int group, Vector3 from, Vector3 to)
		{
		}

		public void RegisterOnFinishEventHandler(OnTweenFinishEventHandler eventHandler)
		{
			this._finishEventHandler = eventHandler;
		}

		private void Update()
		{
			foreach (int group in new List<int>(this._playing.Keys))
			{
				float delay = this._playing[group];
				if (delay > 0f)
				{
					this._playing[group] = delay - Time.deltaTime;
					continue;
				}
				this._playing.Remove(group);
				if (this._finishEventHandler != null)
				{
					this._finishEventHandler(this);
				}
			}
		}
	}
}
