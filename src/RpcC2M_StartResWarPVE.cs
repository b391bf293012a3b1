/*
 * Sends a ResWarPVEArg request under RPC id 35398. The reply handler only reports problems: a
 * missing reply or a non-success code becomes a system tip, and ERR_INVALID_REQUEST goes to the
 * invalid-request handler with this class's name; a SUCCESS reply ends without further action
 * here.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_StartResWarPVE : Rpc
    {
        public TALNEVEX.ResWarPVEArg oArg = new TALNEVEX.ResWarPVEArg();
        /// <summary>
        /// Null until decoded, which the first check in OnReply relies on.
        /// </summary>
        public TALNEVEX.ResWarPVERes oRes;
        public RpcC2M_StartResWarPVE():base()
        {
        }

        public override uint GetRpcType()
        {
            return 35398;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarPVERes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_StartResWarPVE.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_StartResWarPVE.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_StartResWarPVE
    {
        public static void OnReply(TALNEVEX.ResWarPVEArg oArg, TALNEVEX.ResWarPVERes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            // Tested before the general error check so an invalid request never also shows a tip.
            if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }
            // Every code other than SUCCESS and ERR_INVALID_REQUEST is shown with the server's
            // code in the tip.
            if (oRes.error != TALNEVEX.ErrorCode.SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }
        }
        public static void OnTimeout(TALNEVEX.ResWarPVEArg oArg)
        {
        }
    }
}
