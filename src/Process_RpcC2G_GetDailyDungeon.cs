/*
 * Reply and timeout hooks for the daily dungeon query; neither acts on the data it receives.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_GetDailyDungeon
    {
        public static void OnReply(TALNEVEX.GetDailyDungeonArg oArg, TALNEVEX.GetDailyDungeonRes oRes)
        {
            
        }

        public static void OnTimeout(TALNEVEX.GetDailyDungeonArg oArg)
        {
        }
    }
}
