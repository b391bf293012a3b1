/*
 * Wraps the client login request. oArg is serialized for sending, DeSerialize replaces oRes, and
 * Process runs the base Rpc logic before calling a reply handler with an empty body.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2T_ClientLoginRequest : Rpc
	{
		public TALNEVEX.LoginArg oArg = new TALNEVEX.LoginArg();

		public TALNEVEX.LoginRes oRes = new TALNEVEX.LoginRes();

		public override uint GetRpcType()
		{
			return 10091U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.LoginArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.LoginRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2T_ClientLoginRequest.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// Passes the stored oArg rather than the object args parameter.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2T_ClientLoginRequest.OnTimeout(this.oArg);
		}
	}
}
