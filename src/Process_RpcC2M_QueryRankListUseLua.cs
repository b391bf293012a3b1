/*
 * Empty reply and timeout handlers for the C2M rank list query that uses Lua.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_QueryRankListUseLua
    {
        public static void OnReply(QueryRankListLuaArg oArg, QueryRankListLuaRes oRes)
        {
        }

        public static void OnTimeout(QueryRankListLuaArg oArg)
        {
        }
    }
}
