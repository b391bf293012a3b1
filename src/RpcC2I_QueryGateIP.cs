/*
 * Wraps the gate address query with protobuf conversion of oArg and oRes. After base Rpc
 * processing, both reach a reply handler with an empty body.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2I_QueryGateIP : Rpc
	{
		public TALNEVEX.QueryGateArg oArg = new TALNEVEX.QueryGateArg();

		public TALNEVEX.QueryGateRes oRes = new TALNEVEX.QueryGateRes();

		public override uint GetRpcType()
		{
			return 9179U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.QueryGateArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.QueryGateRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2I_QueryGateIP.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The timeout handler receives the stored oArg rather than the args parameter.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2I_QueryGateIP.OnTimeout(this.oArg);
		}
	}
}
