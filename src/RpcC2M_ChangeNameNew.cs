/*
 * Rename RPC. oArg is the request that Serialize writes out, and DeSerialize fills oRes from the
 * reply stream. Process runs the base Rpc step first, then hands the request and the reply to the
 * reply handler. OnTimeout ignores its argument and passes oArg. oRes starts as null, and the
 * reply handler checks for null.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_ChangeNameNew : Rpc
	{

		public TALNEVEX.ChangeNameArg oArg = new TALNEVEX.ChangeNameArg();

		public TALNEVEX.ChangeNameRes oRes = null;

		public RpcC2M_ChangeNameNew()
		{
		}

		public override uint GetRpcType()
		{
			return 46227u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ChangeNameArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.ChangeNameRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ChangeNameNew.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ChangeNameNew.OnTimeout(this.oArg);
		}
	}
}
