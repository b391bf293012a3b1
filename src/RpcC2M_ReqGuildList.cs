/*
 * RPC wrapper for the guild list request, typed 46835. It writes oArg, whose reason field decides
 * where the reply goes, decodes into oRes, and runs base processing before OnReply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2M_ReqGuildList
    internal class RpcC2M_ReqGuildList : Rpc
    {
        /// <summary>
        /// No initializer, so it is null before DeSerialize; the handler checks this first and
        /// reports a generic failure.
        /// </summary>
        public FetchGuildListRes oRes;
        public FetchGuildListArg oArg = new FetchGuildListArg();
        public override uint GetRpcType()
        {
            return 46835u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<FetchGuildListArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<FetchGuildListRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2M_ReqGuildList.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ReqGuildList.OnTimeout(oArg);
        }
    }
}
