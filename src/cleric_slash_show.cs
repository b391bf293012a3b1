/*
 * One character-select show step. With a full actor list, it hides the first actor's billboard,
 * shows the others, and starts one timer with a 0.2 delay. A null list clears the flag and kills
 * that timer.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class cleric_slash_show
	{
		private static bool _start = false;

		private static uint token;

		public static bool Do(List<XActor> actors)
		{
			// A non-null list whose count differs from XGame.RoleCount does nothing; only null
			// reaches the reset below.
			if (actors != null && actors.Count == XGame.RoleCount)
			{
				if (actors[0].Dummy.BillBoard != null)
				{
					actors[0].Dummy.BillBoard.HideBillboard();
				}
				for (int i = 1; i < XGame.RoleCount; i++)
				{
					XSelectcharStage.ShowBillboard(actors[i].Dummy);
				}
				// The static _start flag keeps later calls from setting a second timer until a
				// null call clears it.
				if (!cleric_slash_show._start)
				{
					cleric_slash_show.token = XSingleton<XTimerMgr>.singleton.SetTimer(0.2f, new XTimerMgr.ElapsedEventHandler(cleric_slash_show.ResetBound), actors);
					cleric_slash_show._start = true;
				}
			}
			if (actors == null)
			{
				cleric_slash_show._start = false;
				XSingleton<XTimerMgr>.singleton.KillTimer(cleric_slash_show.token);
			}
			return true;
		}

		private static void ResetBound(object o)
		{
		}
	}
}
