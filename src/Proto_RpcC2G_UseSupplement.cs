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
    /// <summary>
    /// Request/response pair for using a supplement; the type id returned below must match the one
    /// the server expects for this call.
    /// </summary>
    class RpcC2G_UseSupplement : Rpc
    {
        public TALNEVEX.UseSupplementReq oArg = new TALNEVEX.UseSupplementReq();
        public TALNEVEX.UseSupplementRes oRes = new TALNEVEX.UseSupplementRes();

        public RpcC2G_UseSupplement()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0x4E64;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.UseSupplementReq>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.UseSupplementRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_UseSupplement.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Timeout does nothing, so a lost reply leaves no trace beyond whatever base Rpc does.
        /// </summary>
        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_UseSupplement.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_UseSupplement
    {
        public static void OnReply(TALNEVEX.UseSupplementReq oArg, TALNEVEX.UseSupplementRes oRes)
        {
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // Only ERR_INVALID_REQUEST is handled; every other error code, success included,
                // falls through and the reply changes nothing on the client.
                string fullName = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }
        }

        public static void OnTimeout(TALNEVEX.UseSupplementReq oArg)
        {
        }
    }
}
