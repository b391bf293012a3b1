/*
 * RPC wrapper for the auction request, typed 38875. The request goes out from oArg, and the reply
 * is decoded into oRes. Process runs base processing before the reply handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2M_AuctionAllReq
    internal class RpcC2M_AuctionAllReq : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize runs, which is the case the handler's null check reports as
        /// a generic failure.
        /// </summary>
        public AuctionAllReqRes oRes;
        public AuctionAllReqArg oArg = new AuctionAllReqArg();
        public override uint GetRpcType()
        {
            return 38875u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<AuctionAllReqArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<AuctionAllReqRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_AuctionAllReq.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_AuctionAllReq.OnTimeout(oArg);
        }
    }
}
