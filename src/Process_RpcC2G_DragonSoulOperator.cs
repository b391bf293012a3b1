/*
 * Forwards a dragon soul operation reply to the dragon spirit document, together with the
 * requested operation and id.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_DragonSoulOperator
    {
        public static void OnReply(TALNEVEX.DragonSoulOperatorArg oArg, TALNEVEX.DragonSoulOperatorRes oRes)
        {
            // The operation is converted through its integer value; for example, an op with value
            // 2 arrives as the DragonSoulReqEnum member valued 2.
            XDragonSpiritDocument.Doc.ReqDragonSouleActiveOrLevelUpBackUp((DragonSoulReqEnum)XFastEnumIntEqualityComparer<DragonSoulOperation>.ToInt(oArg.op), oArg.id, oRes);
        }

        public static void OnTimeout(TALNEVEX.DragonSoulOperatorArg oArg)
        {
        }
    }
}
