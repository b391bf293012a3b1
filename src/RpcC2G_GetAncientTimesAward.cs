/*
 * Sends an AncientTimesArg and decodes an AncientTimesRes, whose error code and reward reach
 * Process_RpcC2G_GetAncientTimesAward.
 */
using System.IO;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_GetAncientTimesAward : Rpc
	{
		public AncientTimesArg oArg = new AncientTimesArg();
		public AncientTimesRes oRes = null;

		public override uint GetRpcType()
		{
			return 59601u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// The type argument is inferred from oArg, so this is the same generic call that other
			// wrappers spell out with an explicit type.
			ProtoBuf.Serializer.Serialize(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<AncientTimesRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetAncientTimesAward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetAncientTimesAward.OnTimeout(this.oArg);
		}
	}
}
