/*
 * When the list holds exactly XGame.RoleCount actors, it hides the first actor's billboard, shows
 * the billboards of the rest, and starts a 0.2-second timer once. A null list clears the started
 * flag and kills that timer. Every call returns true.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    internal class kali_slash_show
    {
        /// <summary>
        /// Both fields are static, so the once-only timer state and its token are shared across
        /// every call.
        /// </summary>
        static bool _start = false;
        static uint token = 0;
        public static bool Do(List<XActor> actors)
        {
            if (null != actors && actors.Count == XGame.RoleCount)
            {
                if (null != actors[0].Dummy.BillBoard)
                {
                    actors[0].Dummy.BillBoard.HideBillboard();
                }
                for (int i = 1; i < XGame.RoleCount; i++)
                {
                    XSelectcharStage.ShowBillboard(actors[i].Dummy);
                }
                if (!_start)
                {
                    token = XSingleton<XTimerMgr>.singleton.SetTimer(0.2f, ResetBound, actors);
                    _start = true;
                }
            }

            if (null == actors )
            {
                _start = false;
                XSingleton<XTimerMgr>.singleton.KillTimer(token);
            }
            return true;
        }

        private static void ResetBound(object o)
        {
        }
    }
}
