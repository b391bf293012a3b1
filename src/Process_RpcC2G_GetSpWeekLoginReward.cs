/*
 * Callbacks that RpcC2G_GetSpWeekLoginReward invokes with its request and reply, or with the
 * request alone when the call times out.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_GetSpWeekLoginReward
    {
        public static void OnReply( GetSpWeekLoginRewardArg oArg, GetSpWeekLoginRewardRes oRes )
        {
            switch (oRes.errorcode)
            {
                case ErrorCode.ERR_SUCCESS:
                    break;
            }
        }

        public static void OnTimeout( GetSpWeekLoginRewardArg oArg )
        {
        }
    }
}
