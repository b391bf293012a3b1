/*
 * Pairs a platform friend gift request with its reply. Serialize writes oArg and DeSerialize fills
 * oRes. Process runs the base Rpc step before Process_RpcC2M_SendGift2PlatFriend.OnReply, and
 * OnTimeout passes only oArg to its handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
    class RpcC2M_SendGift2PlatFriend : Rpc
    {
        public TALNEVEX.SendGift2PlatFriendArg oArg = new TALNEVEX.SendGift2PlatFriendArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.SendGift2PlatFriendRes oRes;

        public override uint GetRpcType()
        {
            return 57764;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.SendGift2PlatFriendRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_SendGift2PlatFriend.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_SendGift2PlatFriend.OnTimeout(oArg);
        }
    }
}
