/*
 * Any pay-verify reply, whatever it holds, triggers OnXIAPPayVerify. A timeout instead resends the
 * pay information to the server.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_PayVerify
    {
        public static void OnReply(TALNEVEX.PayVerifyArg oArg, TALNEVEX.PayVerifyRes oRes)
        {
			XRechargeDocument.OnXIAPPayVerify();
        }

        public static void OnTimeout(TALNEVEX.PayVerifyArg oArg)
        {
			XRechargeDocument.XIAPResendPayInfoToServer();
        }
    }
}
