/*
 * Reply and timeout handlers for the ChangeOutLookOp RPC; both bodies are empty, so its reply
 * causes no client-side action here.
 */
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
    // RpcC2G_ChangeOutLookOp
    internal class Process_RpcC2G_ChangeOutLookOp
    {
        public static void OnReply(ChangeOutLookOpArg oArg, ChangeOutLookOpRes oRes)
        {
        }

        public static void OnTimeout(ChangeOutLookOpArg oArg)
        {
        }
    }
}
