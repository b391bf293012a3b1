/*
 * Pairs an outgoing AYiXiaRequestArg with its AYiXiaRequestRes reply, both read and written with
 * protobuf-net; Process runs the base step, then hands both to
 * Process_RpcC2G_AYiXiaRequest.OnReply, while OnTimeout hands over only oArg.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2G_AYiXiaRequest : Rpc
	{
		public AYiXiaRequestArg oArg = new AYiXiaRequestArg();

		/// <summary>
		/// Stays null until DeSerialize reads a reply.
		/// </summary>
		public AYiXiaRequestRes oRes = null;

		public override uint GetRpcType()
		{
			return 41421u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AYiXiaRequestArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<AYiXiaRequestRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_AYiXiaRequest.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_AYiXiaRequest.OnTimeout(this.oArg);
		}
	}
}
