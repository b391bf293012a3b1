/*
 * Checks the harness start and its frame loop. Start brings the game up, Frames advances Unity's
 * frame count by one per frame, and timers fire on that loop once their time has passed.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartInitialisesTheGameAndTicksEachFrame()
		{
			StringWriter log = new StringWriter();
			TextWriter old = System.Console.Out;
			// Console output is captured while the game starts and restored in finally, and the
			// log is only checked after that.
			System.Console.SetOut(log);
			try
			{
				GameObject root = GameStart.Start();
				int before = Time.frameCount;
				GameStart.Frames(30);
				Assert.True(XSingleton<XGame>.singleton.Initialized);
				Assert.Equal(before + 30, Time.frameCount);
			}
			finally
			{
				System.Console.SetOut(old);
			}
			Assert.Contains("XGame initialised", log.ToString());
		}

		[Fact]
		public void TimerFiresOnTheFrameLoopAfterItsTimeAndKillStopsIt()
		{
			GameObject root = GameStart.Start();
			List<object> fired = new List<object>();
			XSingleton<XTimerMgr>.singleton.SetTimer(0.45f, new XTimerMgr.ElapsedEventHandler(fired.Add), "due");
			uint killed = XSingleton<XTimerMgr>.singleton.SetTimer(0.2f, new XTimerMgr.ElapsedEventHandler(fired.Add), "killed");
			// The killed timer never fires, although its 0.2 s would have passed by the time the
			// 0.45 s timer fires.
			XSingleton<XTimerMgr>.singleton.KillTimer(killed);
			// The 0.45 s timer is still pending after four frames and has fired after a fifth, so
			// the test depends on how much time each frame advances.
			GameStart.Frames(4);
			Assert.Empty(fired);
			GameStart.Frames(1);
			Assert.Equal(new object[] { "due" }, fired);
		}
	}
}
