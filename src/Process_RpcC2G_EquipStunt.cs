/*
 * Hands an equipment stunt reply and the request's operation type to the stunt document; a timeout
 * triggers nothing.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_EquipStunt
    {
        public static void OnReply(TALNEVEX.EquipStuntArg oArg, TALNEVEX.EquipStuntRes oRes)
        {
            XEquipStuntDoc.Doc.OnEquipStuntBack(oArg.opType, oRes);
        }

        public static void OnTimeout(TALNEVEX.EquipStuntArg oArg)
        {
        }
    }
}
