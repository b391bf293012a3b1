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
    class RpcC2G_GetDesignationReq : Rpc
    {
        public TALNEVEX.GetDesignationReq oArg = new TALNEVEX.GetDesignationReq();
        public TALNEVEX.GetDesignationRes oRes = new TALNEVEX.GetDesignationRes();

        public RpcC2G_GetDesignationReq()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0xAD7C;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetDesignationReq>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDesignationRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetDesignationReq.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_GetDesignationReq.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_GetDesignationReq
    {
        public static void OnReply(TALNEVEX.GetDesignationReq oArg, TALNEVEX.GetDesignationRes oRes)
        {
            // Only ERR_INVALID_REQUEST stops the update; other error codes still write the reply
            // into the document.
            if(oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            XDesignationDocument doc = XDocuments.GetSpecificDocument<XDesignationDocument>(XDesignationDocument.uuID);
            doc.MaxAbilityDesNum = oRes.maxPPT;
            // The same oRes.name is passed for both the cover and the ability title.
            doc.SetDesignationInfo((uint)(BansheeDesignationType.BDT_COVER), oRes.coverDesignationID, oRes.name);
            doc.SetDesignationInfo((uint)(BansheeDesignationType.BDT_ABILITY), oRes.abilityDesignationID, oRes.name);
            // The red-point state is taken from the reply's list after both titles are set.
            doc.SetTabRedPoint(oRes.dataList);
        }

        public static void OnTimeout(TALNEVEX.GetDesignationReq oArg)
        {
        }
    }
}
