/*
 * Pairs a top-list request with its reply: Serialize writes only oArg, DeSerialize builds only
 * oRes, and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2M_MTShowTopList: Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check shows
        /// the generic failure code for that case.
        /// </summary>
        public TALNEVEX.TShowTopListRes oRes;
        public TALNEVEX.TShowTopListArg oArg = new TALNEVEX.TShowTopListArg();

        public override uint GetRpcType()
        {
            return 10166;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.TShowTopListArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.TShowTopListRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler checks the reply.
            base.Process();
            Process_RpcC2M_MTShowTopList.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_MTShowTopList.OnTimeout(oArg);
        }
    }
}
