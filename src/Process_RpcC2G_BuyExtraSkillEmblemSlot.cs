using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XMainClient.Network;
using XUpdater;
using MissionManager;
using UiNavigation;
using MusicManager;
using MobaMissionManager;
using XSDKLite;
using XUtliPoolLib;
using AssetBundles;
namespace XMainClient
{
    class Process_RpcC2G_BuyExtraSkillEmblemSlot
    {
        /// <summary>
        /// Nothing is checked here. XEmblemDocument receives the raw reply, including failures.
        /// </summary>
        public static void OnReply(BuyExtraSkillEmblemSlotArg oArg, BuyExtraSkillEmblemSlotRes oRes)
        {
            XDocuments.GetSpecificDocument<XEmblemDocument>(XEmblemDocument.uuID).OnEmbleSlottingBack(oRes);
        }
        public static void OnTimeout(BuyExtraSkillEmblemSlotArg oArg)
        {
        }
    }
}
