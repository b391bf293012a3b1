/*
 * The client side of the SynPetInfo RPC. It serializes oArg as the request, decodes the reply into
 * oRes, and after base.Process hands both to Process_RpcC2G_SynPetInfo.OnReply. A timeout gives
 * oArg to Process_RpcC2G_SynPetInfo.OnTimeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // class to implement the rpc operation, normally here is few code
    class RpcC2G_SynPetInfo : Rpc
    {
        public RpcC2G_SynPetInfo()
        {
        }

        public override uint GetRpcType()
        {
            return 6548;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<SynPetInfoArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<SynPetInfoRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_SynPetInfo.OnReply(oArg, oRes);
        }

        /// <summary>
        /// The args object is not used; the stored request goes to the handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_SynPetInfo.OnTimeout(oArg);
        }

        public SynPetInfoArg oArg = new SynPetInfoArg();
        /// <summary>
        /// Starts as an empty SynPetInfoRes, not null; DeSerialize replaces it.
        /// </summary>
        public SynPetInfoRes oRes = new SynPetInfoRes();
    }
}
