/*
 * Pairs a guild bonus send list request with its reply. Serialize writes oArg and DeSerialize
 * fills oRes. Process runs the base Rpc step before Process_RpcC2M_GetGuildBonusSendList.OnReply,
 * and OnTimeout passes only oArg to its handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
    class RpcC2M_GetGuildBonusSendList : Rpc
    {
        public TALNEVEX.GetGuildBonusSendListArg oArg = new TALNEVEX.GetGuildBonusSendListArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.GetGuildBonusSendListRes oRes;

        public override uint GetRpcType()
        {
            return 59719;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GetGuildBonusSendListRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetGuildBonusSendList.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetGuildBonusSendList.OnTimeout(oArg);
        }
    }
}
