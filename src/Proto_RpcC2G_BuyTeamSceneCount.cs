using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    class RpcC2G_BuyTeamSceneCount : Rpc
    {
        public TALNEVEX.BuyTeamSceneCountP oArg = new TALNEVEX.BuyTeamSceneCountP();
        public TALNEVEX.BuyTeamSceneCountRet oRes = new TALNEVEX.BuyTeamSceneCountRet();

        public RpcC2G_BuyTeamSceneCount()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x240A;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.BuyTeamSceneCountP>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.BuyTeamSceneCountRet>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_BuyTeamSceneCount.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_BuyTeamSceneCount.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_BuyTeamSceneCount
    {
        public static void OnReply(TALNEVEX.BuyTeamSceneCountP oArg, TALNEVEX.BuyTeamSceneCountRet oRes)
        {
            // This reply names its error field errcode, unlike the other replies here.
            if(oRes.errcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            // Every other result, including failures, is passed on, so OnBuyCount must check the
            // error itself.
            XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).OnBuyCount(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.BuyTeamSceneCountP oArg)
        {
        }
    }
}
