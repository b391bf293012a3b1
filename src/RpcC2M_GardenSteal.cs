using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    /// <summary>
    /// Request and reply wrapper for stealing from a garden farmland. Process hands the kept oArg and the
    /// deserialized oRes to the reply handler.
    /// </summary>
    class RpcC2M_GardenSteal : Rpc
    {
        public TALNEVEX.GardenStealArg oArg = new TALNEVEX.GardenStealArg();
        public TALNEVEX.GardenStealRes oRes;

        public override uint GetRpcType()
        {
            return 65500;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GardenStealRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GardenSteal.OnReply(oArg, oRes);
        }
        /// <summary>
        /// The timeout handler for this call does nothing.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GardenSteal.OnTimeout(oArg);
        }
    }
}
