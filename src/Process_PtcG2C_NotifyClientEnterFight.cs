/*
 * Marks an enemy as in or out of server-side combat. When the local player has an AI, it also
 * fires a "SpawnMonster" AI event whose timer token the AI keeps.
 */
using XUtliPoolLib;

namespace XMainClient
{
    internal class Process_PtcG2C_NotifyClientEnterFight
    {
        public static void Process(PtcG2C_NotifyClientEnterFight roPtc)
        {
            XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.enemyid);
            // An unknown enemyid ends processing here, so neither the flag nor the AI event is
            // touched.
            bool flag = entity != null;
            if (flag)
            {
                entity.IsServerFighting = roPtc.Data.enterfight;
                bool flag2 = XSingleton<XEntityMgr>.singleton.Player != null && XSingleton<XEntityMgr>.singleton.Player.AI != null;
                if (flag2)
                {
                    XAIEventArgs xAIEventArgs = XEventPool<XAIEventArgs>.GetEvent();
                    xAIEventArgs.DepracatedPass = true;
                    xAIEventArgs.Firer = XSingleton<XEntityMgr>.singleton.Player;
                    xAIEventArgs.EventType = 1;
                    xAIEventArgs.EventArg = "SpawnMonster";
                    // FireEvent with the 0.05f argument returns a uint token, which is stored in
                    // the player AI's TimerToken list.
                    uint item = XSingleton<XEventMgr>.singleton.FireEvent(xAIEventArgs, 0.05f);
                    XSingleton<XEntityMgr>.singleton.Player.AI.TimerToken.Add(item);
                }
            }
        }
    }
}
