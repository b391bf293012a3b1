/*
 * Pairs a send-list guild bonus request with its reply. Serialize writes oArg and DeSerialize
 * fills oRes. Process runs the base Rpc step before
 * Process_RpcC2M_SendGuildBonusInSendList.OnReply, which hands both on, and OnTimeout passes only
 * oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
    class RpcC2M_SendGuildBonusInSendList : Rpc
    {
        public TALNEVEX.SendGuildBonusInSendListArg oArg = new TALNEVEX.SendGuildBonusInSendListArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.SendGuildBonusInSendListRes oRes;

        public override uint GetRpcType()
        {
            return 64498;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.SendGuildBonusInSendListRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_SendGuildBonusInSendList.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_SendGuildBonusInSendList.OnTimeout(oArg);
        }
    }
}
