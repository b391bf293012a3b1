/*
 * Reply and timeout callbacks that RpcC2G_InlayAllJade invokes with its request and reply objects.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_InlayAllJade
    {
        public static void OnReply( InlayAllJadeArg oArg, InlayAllJadeRes oRes )
        {
        }

        public static void OnTimeout( InlayAllJadeArg oArg )
        {
        }
    }
}
