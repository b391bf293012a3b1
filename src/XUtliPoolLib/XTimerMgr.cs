/*
 * One-shot countdown timers driven by Update with elapsed time: SetTimer returns a token,
 * KillTimer cancels by it, and a timer whose time runs out is removed and its handler called once.
 * Timers set by a handler during Update aren't counted down until the next call.
 */
using System.Collections.Generic;

namespace XUtliPoolLib
{
	public class XTimerMgr : XSingleton<XTimerMgr>
	{
		public delegate void ElapsedEventHandler(object param);

		private class XTimer
		{
			public float LeftTime;
			public ElapsedEventHandler Handler;
			public object Param;
		}

		private readonly Dictionary<uint, XTimer> _timers = new Dictionary<uint, XTimer>();
		private uint _token = 0u;

		public uint SetTimer(float interval, ElapsedEventHandler handler, object param)
		{
			// Tokens start at 1 and rise by one per timer, so 0 isn't issued until the counter
			// wraps.
			this._token += 1u;
			this._timers[this._token] = new XTimer
			{
				LeftTime = interval,
				Handler = handler,
				Param = param
			};
			return this._token;
		}

		public void KillTimer(uint token)
		{
			this._timers.Remove(token);
		}

		public void Update(float fDeltaT)
		{
			// Due tokens are gathered first because handlers may set or kill timers, which would
			// break enumerating _timers.
			List<uint> due = new List<uint>();
			foreach (KeyValuePair<uint, XTimer> pair in this._timers)
			{
				pair.Value.LeftTime -= fDeltaT;
				if (pair.Value.LeftTime <= 0f)
				{
					due.Add(pair.Key);
				}
			}
			foreach (uint token in due)
			{
				XTimer timer;
				// A handler that ran before may have killed this one.
				if (this._timers.TryGetValue(token, out timer))
				{
					// Removed before the handler runs, so a handler killing its own token does
					// nothing and one setting a new timer gets a fresh token.
					this._timers.Remove(token);
					timer.Handler(timer.Param);
				}
			}
		}

		public void KillAllTimers()
		{
			this._timers.Clear();
		}
	}
}
