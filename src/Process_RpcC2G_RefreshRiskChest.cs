/*
 * Passes the risk chest refresh reply to the super risk document; the request carries EmptyData,
 * and a timeout does nothing.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_RefreshRiskChest
    {
        public static void OnReply(TALNEVEX.EmptyData oArg, TALNEVEX.RefreshRiskChestRes oRes)
        {
            XSuperRiskDocument.Doc.OnReqRefreshChestBack(oRes);
        }

        public static void OnTimeout(TALNEVEX.EmptyData oArg)
        {
        }
    }
}
