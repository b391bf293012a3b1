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
    class RpcC2G_GetClassifyDesignationReq : Rpc
    {
        public TALNEVEX.GetClassifyDesignationReq oArg = new TALNEVEX.GetClassifyDesignationReq();
        public TALNEVEX.GetClassifyDesignationRes oRes = new TALNEVEX.GetClassifyDesignationRes();

        public RpcC2G_GetClassifyDesignationReq()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x9D40;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetClassifyDesignationReq>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetClassifyDesignationRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetClassifyDesignationReq.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_GetClassifyDesignationReq.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_GetClassifyDesignationReq
    {
        public static void OnReply(TALNEVEX.GetClassifyDesignationReq oArg, TALNEVEX.GetClassifyDesignationRes oRes)
        {
            if(oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            // On failure the stored list is left unchanged.
            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }

            XDesignationDocument doc = XDocuments.GetSpecificDocument<XDesignationDocument>(XDesignationDocument.uuID);
            // oArg.type starts at 1 while the list index starts at 0, so type 1 fills slot 0; type
            // 0 would give index -1.
            doc.SetDesignationListData(oRes.dataList, (int)(oArg.type) - 1);
        }

        public static void OnTimeout(TALNEVEX.GetClassifyDesignationReq oArg)
        {
        }
    }
}
