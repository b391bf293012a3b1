/*
 * Select-role RPC. Serialize writes oArg with protobuf-net, and DeSerialize replaces oRes with the
 * decoded reply. oRes starts as an empty instance, so the reply handler never receives null.
 * Process calls the base Rpc step before the handler. OnTimeout forwards oArg and ignores its own
 * argument.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2N_SelectRoleNew : Rpc
	{

		public TALNEVEX.SelectRoleNewArg oArg = new TALNEVEX.SelectRoleNewArg();

		public TALNEVEX.SelectRoleNewRes oRes = new TALNEVEX.SelectRoleNewRes();

		public RpcC2N_SelectRoleNew()
		{
		}

		public override uint GetRpcType()
		{
			return 217u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SelectRoleNewArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.SelectRoleNewRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2N_SelectRoleNew.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2N_SelectRoleNew.OnTimeout(this.oArg);
		}
	}
}
