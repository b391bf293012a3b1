/*
 * Pairs an open-farmland request with its reply. Serialize writes oArg and DeSerialize fills oRes.
 * Process runs the base Rpc step before Process_RpcC2M_OPenGardenFarmland.OnReply, which reads
 * oArg's farmland id, and OnTimeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_OPenGardenFarmland : Rpc
    {
        public TALNEVEX.OpenGardenFarmlandArg oArg = new TALNEVEX.OpenGardenFarmlandArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.OpenGardenFarmlandRes oRes;

        public override uint GetRpcType()
        {
            return 42589;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.OpenGardenFarmlandRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_OPenGardenFarmland.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_OPenGardenFarmland.OnTimeout(oArg);
        }
    }
}
