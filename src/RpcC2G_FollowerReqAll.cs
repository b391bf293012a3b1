using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// Every monster pet request: oArg.op says which one; the reply goes to
	/// Process_RpcC2G_FollowerReqAll with the request it answers.
	/// </summary>
	internal class RpcC2G_FollowerReqAll : Rpc
	{
		public TALNEVEX.FollowerReqArg oArg = new TALNEVEX.FollowerReqArg();

		public TALNEVEX.FollowerReqRes oRes;

		public override uint GetRpcType()
		{
			return 58221u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.FollowerReqArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.FollowerReqRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_FollowerReqAll.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_FollowerReqAll.OnTimeout(this.oArg);
		}
	}
}
