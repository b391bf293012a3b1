/*
 * Pairs a smelt request with its reply: Serialize writes only oArg, DeSerialize builds only oRes,
 * and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_SmeltItem : Rpc
    {
        public TALNEVEX.SmeltItemArg oArg = new TALNEVEX.SmeltItemArg();
        /// <summary>
        /// Starts as an empty object rather than null, so OnSmeltBack gets a non-null reply object.
        /// </summary>
        public TALNEVEX.SmeltItemRes oRes = new TALNEVEX.SmeltItemRes();

        public override uint GetRpcType()
        {
            return 10028;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.SmeltItemArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.SmeltItemRes>(stream);
        }

        public override void Process()
        {
            // The base step runs first, before the reply reaches XSmeltDocument.
            base.Process();
            Process_RpcC2G_SmeltItem.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_SmeltItem.OnTimeout(oArg);
        }
    }
}
