/*
 * Sends an AskGuildWageInfoArg and decodes an AskGuildWageInfoRes. Both types are named in full
 * through TALNEVEX because that namespace is not imported here.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_AskGuildWageInfo : Rpc
	{
		public TALNEVEX.AskGuildWageInfoRes oRes = null;

		public TALNEVEX.AskGuildWageInfoArg oArg = new TALNEVEX.AskGuildWageInfoArg();

		public override uint GetRpcType()
		{
			return 61001u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// The type argument is inferred from oArg, so this is the same generic Serialize call
			// the other wrappers use.
			ProtoBuf.Serializer.Serialize(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.AskGuildWageInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_AskGuildWageInfo.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_AskGuildWageInfo.OnTimeout(this.oArg);
		}
	}
}
