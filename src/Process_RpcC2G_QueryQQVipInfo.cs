/*
 * Reply and timeout callbacks for RpcC2G_QueryQQVipInfo, which calls OnReply after base.Process
 * and calls OnTimeout from its own override.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_QueryQQVipInfo
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(QueryQQVipInfoArg oArg, QueryQQVipInfoRes oRes)
        {
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(QueryQQVipInfoArg oArg)
        {
        }
    }
}
