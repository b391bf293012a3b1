/*
 * The client side of the PayFirstAward RPC. The request in oArg is written with protobuf-net and
 * the reply is read into oRes. Process forwards both to Process_RpcC2G_PayFirstAward.OnReply, and
 * a timeout forwards oArg to its OnTimeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// class to implement the rpc operation, normally here is few code
    class RpcC2G_PayFirstAward : Rpc
	{
		public RpcC2G_PayFirstAward()
		{
		}

		public override uint GetRpcType()
		{
            return 46058;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<PayFirstAwardArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            oRes = Serializer.Deserialize<PayFirstAwardRes>(stream);
		}

		public override void Process()
		{
            // The base Rpc processing runs first, then the reply handler.
            base.Process();
            Process_RpcC2G_PayFirstAward.OnReply(oArg, oRes);
		}

        /// <summary>
        /// args is unused; the handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
		{
            Process_RpcC2G_PayFirstAward.OnTimeout(oArg);
		}

		public PayFirstAwardArg oArg = new PayFirstAwardArg();
		public PayFirstAwardRes oRes = new PayFirstAwardRes();
	}
}
