/*
 * Sends a guild arena application under RPC id 50879. The handler shows ERR_FAILED for a missing
 * reply and passes ERR_INVALID_REQUEST, read from the errorcode field, to the invalid-request
 * handler with this class's name; every other reply, success or not, goes to the guild arena
 * document's ReceiveApplyGuildArena.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_applyguildarena : Rpc
    {
        public TALNEVEX.applyguildarenaarg oArg = new TALNEVEX.applyguildarenaarg();
        /// <summary>
        /// Null until a reply is decoded.
        /// </summary>
        public TALNEVEX.applyguildarenares oRes;
        public RpcC2M_applyguildarena():base()
        {
        }

        public override uint GetRpcType()
        {
            return 50879;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.applyguildarenares>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_applyguildarena.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_applyguildarena.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_applyguildarena
    {
        public static void OnReply(TALNEVEX.applyguildarenaarg oArg, TALNEVEX.applyguildarenares oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            // This result type names its code errorcode, not error as in the camp-info and PVE
            // replies.
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }

            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            // Other error codes are not filtered here, so ReceiveApplyGuildArena sees failures as
            // well as successes.
            doc.ReceiveApplyGuildArena(oRes);
        }
        public static void OnTimeout(TALNEVEX.applyguildarenaarg oArg)
        {
        }
    }
}
