/*
 * Pairs a platform friend rank request with its reply. Serialize writes oArg and DeSerialize fills
 * oRes. Process runs the base Rpc step before Process_RpcC2M_ReqPlatFriendRankList.OnReply, and
 * OnTimeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_ReqPlatFriendRankList : Rpc
    {
        public TALNEVEX.ReqPlatFriendRankListArg oArg = new TALNEVEX.ReqPlatFriendRankListArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.ReqPlatFriendRankListRes oRes;

        public override uint GetRpcType()
        {
            return 43806;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.ReqPlatFriendRankListRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_ReqPlatFriendRankList.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ReqPlatFriendRankList.OnTimeout(oArg);
        }
    }
}
