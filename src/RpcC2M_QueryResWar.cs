/*
 * Pairs a resource war query with its reply. Serialize writes oArg, whose param decides the
 * reply's route, and DeSerialize fills oRes. Process runs the base Rpc step before
 * Process_RpcC2M_QueryResWar.OnReply, and OnTimeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_QueryResWar : Rpc
    {
        public TALNEVEX.QueryResWarArg oArg = new TALNEVEX.QueryResWarArg();
        public TALNEVEX.QueryResWarRes oRes;

        public override uint GetRpcType()
        {
            return 41509;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.QueryResWarRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_QueryResWar.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_QueryResWar.OnTimeout(oArg);
        }
    }
}
