/*
 * Reply and timeout callbacks that RpcC2M_GuildZiCaiGetList invokes with its C2M request and M2C
 * reply.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_GuildZiCaiGetList
    {
        public static void OnReply( GuildZiCaiGetList_C2M oArg, GuildZiCaiGetList_M2C oRes )
        {
        }

        public static void OnTimeout( GuildZiCaiGetList_C2M oArg )
        {
        }
    }
}
