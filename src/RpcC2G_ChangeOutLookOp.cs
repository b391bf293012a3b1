/*
 * RPC wrapper for ChangeOutLookOp, typed 56978. Serialize writes oArg, and DeSerialize replaces
 * oRes. Process and OnTimeout forward to handler methods that do nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_ChangeOutLookOp
    internal class RpcC2G_ChangeOutLookOp : Rpc
    {
        public ChangeOutLookOpArg oArg = new ChangeOutLookOpArg();
        public ChangeOutLookOpRes oRes = new ChangeOutLookOpRes();
        public override uint GetRpcType()
        {
            return 56978u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<ChangeOutLookOpArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<ChangeOutLookOpRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ChangeOutLookOp.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Passes the stored request rather than the args parameter; the called timeout handler is
        /// empty.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ChangeOutLookOp.OnTimeout(oArg);
        }
    }
}
