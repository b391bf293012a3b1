/*
 * Return-to-role-selection RPC. Serialize writes oArg with protobuf-net, and DeSerialize replaces
 * oRes with the decoded reply. Both fields start as empty instances, so neither is null when the
 * handlers run. Process calls the base Rpc step before handing request and reply to the reply
 * handler. OnTimeout forwards oArg and ignores its own argument.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2N_ReturnToSelectRole : Rpc
	{

		public TALNEVEX.ReturnToSelectRoleArg oArg = new TALNEVEX.ReturnToSelectRoleArg();

		public TALNEVEX.ReturnToSelectRoleRes oRes = new TALNEVEX.ReturnToSelectRoleRes();

		public RpcC2N_ReturnToSelectRole()
		{
		}

		public override uint GetRpcType()
		{
			return 25477u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ReturnToSelectRoleArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.ReturnToSelectRoleRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2N_ReturnToSelectRole.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2N_ReturnToSelectRole.OnTimeout(this.oArg);
		}
	}
}
