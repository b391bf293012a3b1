/*
 * Carries the guild check-in box exchange between client and game server.
 * RpcC2G_GetGuildCheckinBox writes its oArg with ProtoBuf when sent and replaces oRes with the
 * decoded reply, then Process hands both to Process_RpcC2G_GetGuildCheckinBox. The server push
 * PtcG2C_GuildCheckinBoxNtf decodes into Data and feeds the progress bar and box mask straight to
 * the guild sign-in document. Both paths reach the same XGuildSignInDocument, which is looked up
 * by its uuID on every call.
 */
using System;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    // PROTOCOL RPC

    // New Protocol for GetGuildCheckinBox request
    internal class RpcC2G_GetGuildCheckinBox : Rpc
    {
        // Online Game Arg
        public TALNEVEX.GetGuildCheckinBoxArg oArg = new TALNEVEX.GetGuildCheckinBoxArg();
        // Online Game Res
        public TALNEVEX.GetGuildCheckinBoxRes oRes = new TALNEVEX.GetGuildCheckinBoxRes();

        public override uint GetRpcType() { return 19269; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        /// <summary>
        /// DeSerialize assigns a newly decoded object, so the instance made by the field
        /// initializer is what Process sees only if no reply was decoded.
        /// </summary>
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetGuildCheckinBoxRes>(stream);}
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_GetGuildCheckinBox.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_GetGuildCheckinBox.OnTimeout(this.oArg);
        }
    }

    // New Process for GetGuildCheckinBox request
    internal class Process_RpcC2G_GetGuildCheckinBox
    {
        public static void OnReply(TALNEVEX.GetGuildCheckinBoxArg oArg, TALNEVEX.GetGuildCheckinBoxRes oRes)
        {
            switch (oRes.errorcode)
            {
                case TALNEVEX.ErrorCode.ERR_INVALID_REQUEST:
                    {
                        // ReflectedType here is the handler class, so the name passed on is its
                        // full name, XMainClient.Process_RpcC2G_GetGuildCheckinBox.
                        string name = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                        XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                        return;
                    }
                default:
                    break;
            }
            // Only the invalid-request code stops here; success and every other error code alike
            // reach OnFetchBox, which also receives the original request.
            XGuildSignInDocument doc = XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID);
            doc.OnFetchBox(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.GetGuildCheckinBoxArg oArg)
        {
        }
    }



    // PROTOCOL PTC

    // New Protocol for GuildCheckinBoxNtf notify
    internal class PtcG2C_GuildCheckinBoxNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.GuildCheckinBoxNtf Data = new TALNEVEX.GuildCheckinBoxNtf();

        public override uint GetProtoType() { return 5114; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildCheckinBoxNtf>(stream);}
        public override void Process() {Process_PtcG2C_GuildCheckinBoxNtf.Process(this);}
    }
    // New Process for GuildCheckinBoxNtf notify
    internal class Process_PtcG2C_GuildCheckinBoxNtf
    {
        public static void Process(PtcG2C_GuildCheckinBoxNtf roPtc)
        {
            XGuildSignInDocument doc = XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID);
            // Both values are passed as received, progress bar first and box mask second.
            doc.SetChestStateAndProgress(roPtc.Data.processbar, roPtc.Data.boxmask);
        }
    }
}
