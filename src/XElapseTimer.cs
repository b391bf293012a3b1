using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// A countdown in seconds: each Update takes off the game time gone since it was set or last
	/// updated, down to zero.
	/// </summary>
	internal class XElapseTimer
	{
		private float _leftTime;

		private float _lastTime = Time.time;

		public float LeftTime
		{
			get
			{
				return this._leftTime;
			}
			set
			{
				this._leftTime = value;
				this._lastTime = Time.time;
			}
		}

		public void Update()
		{
			float now = Time.time;
			this._leftTime = System.Math.Max(0f, this._leftTime - (now - this._lastTime));
			this._lastTime = now;
		}
	}
}
