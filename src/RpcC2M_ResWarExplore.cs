/*
 * Pairs a resource war explore request with its reply. Serialize writes oArg and DeSerialize fills
 * oRes. Process runs the base Rpc step before Process_RpcC2M_ResWarExplore.OnReply, and OnTimeout
 * passes only oArg to its handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_ResWarExplore : Rpc
    {
        public TALNEVEX.ResWarExploreArg oArg = new TALNEVEX.ResWarExploreArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, which is the case the reply handler checks for
        /// first.
        /// </summary>
        public TALNEVEX.ResWarExploreRes oRes;

        public override uint GetRpcType()
        {
            return 33965;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.ResWarExploreRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_ResWarExplore.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ResWarExplore.OnTimeout(oArg);
        }
    }
}
