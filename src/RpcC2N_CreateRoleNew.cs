/*
 * Create-role RPC. Serialize writes oArg with protobuf-net, and DeSerialize replaces oRes with the
 * decoded reply. oRes starts as an empty instance rather than null, so the reply handler always
 * receives an object. Process calls the base Rpc step before the handler. OnTimeout forwards oArg
 * and ignores its own argument.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2N_CreateRoleNew : Rpc
	{

		public TALNEVEX.CreateRoleNewArg oArg = new TALNEVEX.CreateRoleNewArg();

		public TALNEVEX.CreateRoleNewRes oRes = new TALNEVEX.CreateRoleNewRes();

		public RpcC2N_CreateRoleNew()
		{
		}

		public override uint GetRpcType()
		{
			return 13034u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CreateRoleNewArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.CreateRoleNewRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2N_CreateRoleNew.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2N_CreateRoleNew.OnTimeout(this.oArg);
		}
	}
}
