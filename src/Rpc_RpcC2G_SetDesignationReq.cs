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
    class RpcC2G_SetDesignationReq : Rpc
    {
        public TALNEVEX.SetDesignationReq oArg = new TALNEVEX.SetDesignationReq();
        public TALNEVEX.SetDesignationRes oRes = new TALNEVEX.SetDesignationRes();

        public RpcC2G_SetDesignationReq()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x1DF9;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.SetDesignationReq>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.SetDesignationRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_SetDesignationReq.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_SetDesignationReq.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_SetDesignationReq
    {
        public static void OnReply(TALNEVEX.SetDesignationReq oArg, TALNEVEX.SetDesignationRes oRes)
        {
            if(oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            // Only success reaches the document; each failure shows a tip first.
            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }

            XDesignationDocument doc = XDocuments.GetSpecificDocument<XDesignationDocument>(XDesignationDocument.uuID);
            // The ability-title red point is updated before the title is set, using the reply's
            // list.
            if (oArg.type == (uint)(BansheeDesignationType.BDT_ABILITY))
            {
                doc.DealWithAppearRedPoint(oArg.designationID, oRes.dataList);
            }
            // Stores the title id the client asked for, not one echoed back by the server.
            doc.SetDesignationInfo(oArg.type, oArg.designationID, oRes.name);
        }

        public static void OnTimeout(TALNEVEX.SetDesignationReq oArg)
        {
        }
    }
}
