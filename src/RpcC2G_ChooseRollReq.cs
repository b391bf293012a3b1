/*
 * The client side of the ChooseRollReq RPC. oArg is serialized for the request and the reply is
 * decoded into oRes. Process then hands both to Process_RpcC2G_ChooseRollReq.OnReply, and a
 * timeout passes oArg to its OnTimeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// class to implement the rpc operation, normally here is few code
    class RpcC2G_ChooseRollReq : Rpc
	{
		public RpcC2G_ChooseRollReq()
		{
		}

		public override uint GetRpcType()
		{
			return 50047;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChooseRollReqArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ChooseRollReqRes>(stream);
		}

		public override void Process()
		{
			// base.Process runs before the reply handler.
			base.Process();
			Process_RpcC2G_ChooseRollReq.OnReply(oArg, oRes);
		}

        /// <summary>
        /// The args parameter is ignored; only oArg is passed on.
        /// </summary>
        public override void OnTimeout(object args)
		{
			Process_RpcC2G_ChooseRollReq.OnTimeout(oArg);
		}

		public ChooseRollReqArg oArg = new ChooseRollReqArg();
        public ChooseRollReqRes oRes = new ChooseRollReqRes();
	}
}
