/*
 * Hands each smelt reply whole to the shared XSmeltDocument with no check here; timeouts take no
 * action.
 */
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_SmeltItem
    {
        public static void OnReply(TALNEVEX.SmeltItemArg oArg, TALNEVEX.SmeltItemRes oRes)
        {
            XSmeltDocument.Doc.OnSmeltBack(oRes);
        }

        public static void OnTimeout(TALNEVEX.SmeltItemArg oArg)
        {

        }
    }
}
