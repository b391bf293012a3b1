/*
 * Gives the dragon soul info reply to the dragon spirit document; only the reply is passed on, and
 * a timeout does nothing.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_GetDragonSoul
    {
        public static void OnReply(TALNEVEX.GetDragonSoulArg oArg, TALNEVEX.GetDragonSoulRes oRes)
        {
            XDragonSpiritDocument.Doc.ReqDragonSouleInfoBack(oRes);
        }

        public static void OnTimeout(TALNEVEX.GetDragonSoulArg oArg)
        {
        }
    }
}
