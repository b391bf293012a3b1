/*
 * Passes a top dragon nest donate reply, together with its request, to the dragon nest document
 * when that document exists.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_TopDragonNestDonate
    {
        public static void OnReply(TALNEVEX.TopDragonNestDonateArg oArg, TALNEVEX.TopDragonNestDonateRes oRes)
        {
            XDragonNestDocument doc = XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID);
            if(doc != null)
            {
                doc.TopDNInfoReply(oArg, oRes);
            }
        }

        public static void OnTimeout(TALNEVEX.TopDragonNestDonateArg oArg)
        {
        }
    }
}
