/*
 * RPC wrapper for SpriteOperation, typed 62961. Serialize writes the SpriteOperationArg in oArg,
 * and DeSerialize assigns the decoded reply to oRes. Process runs base processing and then passes
 * both objects to the reply handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_SpriteOperation
    internal class RpcC2G_SpriteOperation : Rpc
    {
        public SpriteOperationArg oArg = new SpriteOperationArg();
        public SpriteOperationRes oRes = new SpriteOperationRes();
        public override uint GetRpcType()
        {
            return 62961u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<SpriteOperationArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<SpriteOperationRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_SpriteOperation.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the stored oArg to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_SpriteOperation.OnTimeout(oArg);
        }
    }
}
