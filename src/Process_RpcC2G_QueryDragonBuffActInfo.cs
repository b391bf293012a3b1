/*
 * Reply and timeout callbacks for RpcC2G_QueryDragonBuffActInfo, whose request argument has the
 * type ErrorInfo.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_QueryDragonBuffActInfo
    {
        public static void OnReply( ErrorInfo oArg, QueryDragonBuffActInfoRes oRes )
        {
        }

        public static void OnTimeout( ErrorInfo oArg )
        {
        }
    }
}
