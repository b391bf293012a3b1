/*
 * Pairs a guild application list request with its reply: Serialize writes only oArg, DeSerialize
 * builds only oRes, and Process passes both to the static handler.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class RpcC2M_FetchGuildApp : Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check covers
        /// that case.
        /// </summary>
        public TALNEVEX.FetchGAPPRes oRes;
        public TALNEVEX.FetchGAPPArg oArg = new TALNEVEX.FetchGAPPArg();

        public override uint GetRpcType()
        {
            return 3668;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.FetchGAPPArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.FetchGAPPRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler screens the reply.
            base.Process();
            Process_RpcC2M_FetchGuildApp.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_FetchGuildApp.OnTimeout(oArg);
        }
    }
}
