using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// RPC type 38827. It serializes oArg with protobuf for sending and deserializes the result
	/// into oRes; Process and OnTimeout forward to Process_RpcC2G_NSelectOne.
	/// </summary>
	internal class RpcC2G_NSelectOne : Rpc
	{
		public NSelectOneArg oArg = new NSelectOneArg();

		/// <summary>
		/// Remains null until DeSerialize runs, so OnReply can receive null.
		/// </summary>
		public NSelectOneRes oRes = null;

		public override uint GetRpcType()
		{
			return 38827U;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NSelectOneArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<NSelectOneRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_NSelectOne.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The args parameter is ignored; only the original request argument is passed on.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_NSelectOne.OnTimeout(this.oArg);
		}
	}
}
