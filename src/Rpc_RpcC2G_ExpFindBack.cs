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
    class RpcC2G_ExpFindBack : Rpc
    {
        public TALNEVEX.ExpFindBackArg oArg = new TALNEVEX.ExpFindBackArg();
        public TALNEVEX.ExpFindBackRes oRes = new TALNEVEX.ExpFindBackRes();

        public RpcC2G_ExpFindBack()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x9478;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.ExpFindBackArg>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ExpFindBackRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_ExpFindBack.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_ExpFindBack.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_ExpFindBack
    {
        public static void OnReply(TALNEVEX.ExpFindBackArg oArg, TALNEVEX.ExpFindBackRes oRes)
        {
            // Only ERR_INVALID_REQUEST is stopped here; other errors go on to the document.
            if(oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            // The document gets both request and reply, so it must check oRes.error for failures
            // other than the one above.
            XFindExpDocument.Doc.OnReplyExpFindBack(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.ExpFindBackArg oArg)
        {
        }
    }
}
