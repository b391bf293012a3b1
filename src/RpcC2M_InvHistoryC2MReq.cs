/*
 * The client side of the InvHistory RPC. oArg is serialized as the request, and the reply is
 * decoded into oRes. Process calls Process_RpcC2M_InvHistoryC2MReq.OnReply after base.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// class to implement the rpc operation, normally here is few code
    class RpcC2M_InvHistoryC2MReq : Rpc
	{
		public RpcC2M_InvHistoryC2MReq()
		{
		}

		public override uint GetRpcType()
		{
            return 29978;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<InvHistoryArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            oRes = Serializer.Deserialize<InvHistoryRes>(stream);
		}

		public override void Process()
		{
            base.Process();
            Process_RpcC2M_InvHistoryC2MReq.OnReply(oArg, oRes);
		}

        public override void OnTimeout(object args)
		{
            Process_RpcC2M_InvHistoryC2MReq.OnTimeout(oArg);
		}

		public InvHistoryArg oArg = new InvHistoryArg();
		/// <summary>
		/// Starts as null. The reply handler treats a null oRes as failure and shows an ERR_FAILED
		/// tip.
		/// </summary>
		public InvHistoryRes oRes = null;
	}
}
