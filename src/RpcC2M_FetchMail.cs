/*
 * Sends a FetchMailArg and decodes a FetchMailRes. The TALNEVEX types are spelled out in full
 * because only System.IO is imported.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_FetchMail : Rpc
	{
		public TALNEVEX.FetchMailRes oRes = null;

		public TALNEVEX.FetchMailArg oArg = new TALNEVEX.FetchMailArg();

		public override uint GetRpcType()
		{
			return 61101u;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Assigns a freshly decoded object, replacing any earlier value of oRes.
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.FetchMailRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_FetchMail.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_FetchMail.OnTimeout(this.oArg);
		}
	}
}
