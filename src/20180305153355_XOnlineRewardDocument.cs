/*
 * Connects the online-time reward and next-day reward features to the game server. Two server
 * notifies decode their payloads and refresh XOnlineRewardDocument and XNextDayRewardDocument. Two
 * requests claim rewards, but only the online-reward reply is read, with failures shown as a
 * system tip. Two client-to-server report protocols exist only to be sent. Each request type
 * serializes its oArg on send and swaps in the decoded oRes before Process hands both to its
 * matching Process_ class. Each notify decodes into Data and passes itself or selected fields to a
 * document fetched by uuID on every call.
 */
using System;
using TALNEVEX;
using System.Reflection;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for OnlineRewardNtf notify
    internal class PtcG2C_OnlineRewardNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.OnlineRewardNtf Data = new TALNEVEX.OnlineRewardNtf();

        public override uint GetProtoType() { return 1895; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.OnlineRewardNtf>(stream);}
        public override void Process() {Process_PtcG2C_OnlineRewardNtf.Process(this);}
    }
    // New Process for OnlineRewardNtf notify
    internal class Process_PtcG2C_OnlineRewardNtf
    {
        public static void Process(PtcG2C_OnlineRewardNtf roPtc)
        {
            // Unlike the next-day notify below, the entire protocol object is handed over rather
            // than selected fields.
            XDocuments.GetSpecificDocument<XOnlineRewardDocument>(XOnlineRewardDocument.uuID).RefreshStatus(roPtc);
        }
    }

    // New Protocol for NextDayRewardNtf notify
    internal class PtcG2C_NextDayRewardNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.NextDayRewardNtf Data = new TALNEVEX.NextDayRewardNtf();

        public override uint GetProtoType() { return 50036; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.NextDayRewardNtf>(stream);}
        public override void Process() {Process_PtcG2C_NextDayRewardNtf.Process(this);}
    }
    // New Process for NextDayRewardNtf notify
    internal class Process_PtcG2C_NextDayRewardNtf
    {
        public static void Process(PtcG2C_NextDayRewardNtf roPtc)
        {
            // Only the state and timeleft fields are forwarded, in that order.
            XDocuments.GetSpecificDocument<XNextDayRewardDocument>(XNextDayRewardDocument.uuID).RefreshStatus(roPtc.Data.state, roPtc.Data.timeleft);
        }
    }

    // PROTOCOL RPC

    // New Protocol for GetOnlineReward request
    internal class RpcC2G_GetOnlineReward : Rpc
    {
        // Online Game Arg
        public TALNEVEX.GetOnlineRewardArg oArg = new TALNEVEX.GetOnlineRewardArg();
        // Online Game Res
        public TALNEVEX.GetOnlineRewardRes oRes = new TALNEVEX.GetOnlineRewardRes();

        public override uint GetRpcType() { return 21137; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        /// <summary>
        /// The decoded reply replaces the default oRes, so the handler sees the server's values
        /// whenever a reply was decoded.
        /// </summary>
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetOnlineRewardRes>(stream);}
        public override void Process()
        {
            // base.Process runs before the handler, keeping the same order as the other request
            // types here.
            base.Process();
            Process_RpcC2G_GetOnlineReward.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_GetOnlineReward.OnTimeout(this.oArg);
        }
    }

    // New Process for GetOnlineReward request
    internal class Process_RpcC2G_GetOnlineReward
    {
        public static void OnReply(TALNEVEX.GetOnlineRewardArg oArg, TALNEVEX.GetOnlineRewardRes oRes)
        {
            // Only ERR_INVALID_REQUEST is handled inside the switch; every other code falls
            // through to the success check below.
            switch (oRes.errorcode)
            {
                case TALNEVEX.ErrorCode.ERR_INVALID_REQUEST:
                {
                    // The name reported is that of the handler class,
                    // Process_RpcC2G_GetOnlineReward with its namespace.
                    string name = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                    XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                    return;
                }
                default:
                    break;
            }

            // Any other non-success code is shown to the player as a system tip built from the
            // code itself, with the second argument passed as given. Handling stops there.
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            // Reaching here means ERR_SUCCESS, and the document gets both the original request and
            // the reply.
            XDocuments.GetSpecificDocument<XOnlineRewardDocument>(XOnlineRewardDocument.uuID).QueryStatus(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.GetOnlineRewardArg oArg)
        {
        }
    }

    // New Protocol for GetNextDayReward request
    internal class RpcC2G_GetNextDayReward : Rpc
    {
        // Online Game Arg
        public TALNEVEX.GetNextDayRewardArg oArg = new TALNEVEX.GetNextDayRewardArg();
        // Online Game Res
        public TALNEVEX.GetNextDayRewardRes oRes = new TALNEVEX.GetNextDayRewardRes();

        public override uint GetRpcType() { return 40997; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetNextDayRewardRes>(stream);}
        public override void Process()
        {
            base.Process();
            // The handler called here has an empty body, as does its timeout counterpart.
            Process_RpcC2G_GetNextDayReward.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_GetNextDayReward.OnTimeout(this.oArg);
        }
    }

    // New Process for GetNextDayReward request
    internal class Process_RpcC2G_GetNextDayReward
    {
        public static void OnReply(TALNEVEX.GetNextDayRewardArg oArg, TALNEVEX.GetNextDayRewardRes oRes)
        {
        }

        public static void OnTimeout(TALNEVEX.GetNextDayRewardArg oArg)
        {
        }
    }



    // PROTOCOL PTC

    // New Protocol for OnlineRewardReport request
    internal class PtcC2G_OnlineRewardReport : Protocol
    {
        // Online Game Args
        public TALNEVEX.OnlineRewardReport Data = new TALNEVEX.OnlineRewardReport();

        public override uint GetProtoType() { return 36178; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.OnlineRewardReport>(stream);}
        /// <summary>
        /// This type is send-only: the client fills and serializes Data, and calling Process
        /// throws. Any path that dispatches an incoming packet of this type to Process therefore
        /// raises an exception.
        /// </summary>
        public override void Process() {throw new Exception("Send only protocol can not call process");}
    }


    // New Protocol for NextDayRewardReport request
    internal class PtcC2G_NextDayRewardReport : Protocol
    {
        // Online Game Args
        public TALNEVEX.NextDayRewardReport Data = new TALNEVEX.NextDayRewardReport();

        /// <summary>
        /// This follows the same send-only pattern as OnlineRewardReport: Data is filled and
        /// serialized by the client, and Process throws if it is ever called.
        /// </summary>
        public override uint GetProtoType() { return 1059; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.NextDayRewardReport>(stream);}
        public override void Process() {throw new Exception("Send only protocol can not call process");}
    }
}
