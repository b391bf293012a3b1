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
    class RpcC2G_GetTowerActivityTop : Rpc
    {
        public TALNEVEX.GetTowerActivityTopArg oArg = new TALNEVEX.GetTowerActivityTopArg();
        public TALNEVEX.GetTowerActivityTopRes oRes = new TALNEVEX.GetTowerActivityTopRes();

        public RpcC2G_GetTowerActivityTop()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x1430;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetTowerActivityTopArg>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetTowerActivityTopRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetTowerActivityTop.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_GetTowerActivityTop.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_GetTowerActivityTop
    {
        public static void OnReply(TALNEVEX.GetTowerActivityTopArg oArg, TALNEVEX.GetTowerActivityTopRes oRes)
        {
            // An invalid request is dropped without the tip that other handlers show.
            if(oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                return;
            }

            // Any other result, failures included, reaches the document, which must check
            // oRes.error.
            XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).GetSingleTowerActivityTopRes(oRes);
        }

        public static void OnTimeout(TALNEVEX.GetTowerActivityTopArg oArg)
        {
        }
    }
}
