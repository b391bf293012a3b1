/*
 * Pairs a payment notice request with its reply. Serialize writes oArg and DeSerialize fills oRes.
 * Process runs the base Rpc step before Process_RpcC2M_PayNotify.OnReply, which forwards both to
 * the recharge document, and OnTimeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_PayNotify : Rpc
    {
        public TALNEVEX.PayNotifyArg oArg = new TALNEVEX.PayNotifyArg(); 
        // résultat
		public TALNEVEX.PayNotifyRes oRes;
        public override uint GetRpcType()
        {
            return 32125;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.PayNotifyRes>(stream);
        }
        
        public override void Process()
        {
            base.Process();
            Process_RpcC2M_PayNotify.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_PayNotify.OnTimeout(oArg);
        }
    }
}
