/*
 * Passes each reply to buy an extra emblem slot straight to XEmblemDocument.OnEmbleSlottingBack
 * with no error test here, and ignores timeouts.
 */
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUpdater;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_BuyExtraSkillEmblemSlot
    {
        public static void OnReply(BuyExtraSkillEmblemSlotArg oArg, BuyExtraSkillEmblemSlotRes oRes)
        {
            XDocuments.GetSpecificDocument<XEmblemDocument>(XEmblemDocument.uuID).OnEmbleSlottingBack(oRes);
        }
        public static void OnTimeout(BuyExtraSkillEmblemSlotArg oArg)
        {
        }
    }
}
