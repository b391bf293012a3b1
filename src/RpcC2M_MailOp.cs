/*
 * Sends a MailOpArg and decodes a MailOpRes for Process_RpcC2M_MailOp. The types are named through
 * TALNEVEX because that namespace is not imported.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_MailOp : Rpc
	{
		public TALNEVEX.MailOpRes oRes = null;

		public TALNEVEX.MailOpArg oArg = new TALNEVEX.MailOpArg();

		public override uint GetRpcType()
		{
			return 61102u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Generic Serialize, with the type inferred from oArg.
			ProtoBuf.Serializer.Serialize(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.MailOpRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_MailOp.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_MailOp.OnTimeout(this.oArg);
		}
	}
}
