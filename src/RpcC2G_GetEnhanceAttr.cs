/*
 * Enhance-attribute call: oArg is sent through protobuf-net, the reply lands in oRes, and Process
 * hands both to the handler class, which tests oRes for null.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
    class RpcC2G_GetEnhanceAttr : Rpc
    {
        public GetEnhanceAttrArg oArg = new GetEnhanceAttrArg();
        /// <summary>
        /// Stays null until DeSerialize runs, which is why the handler checks it first.
        /// </summary>
        public GetEnhanceAttrRes oRes = null;

        public override uint GetRpcType()
        {
            return 23396;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            Serializer.Serialize(stream, oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            oRes = Serializer.Deserialize<GetEnhanceAttrRes>(stream);
        }

        public override void Process()
        {
            // Base processing runs before the handler sees the reply.
            base.Process();
            Process_RpcC2G_GetEnhanceAttr.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Gives the handler only the stored request, not args.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GetEnhanceAttr.OnTimeout(oArg);
        }
    }
}
