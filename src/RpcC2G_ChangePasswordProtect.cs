/*
 * Password protection change request: oArg is serialized out, the reply is decoded into oRes, and
 * Process calls the base Process before the reply handler, which also checks oRes for null; a
 * timeout forwards only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_ChangePasswordProtect : Rpc
	{
		public RpcC2G_ChangePasswordProtect()
		{
		}

		public override uint GetRpcType()
		{
			return 20108u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChangePasswordProtectArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<ChangePasswordProtectRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ChangePasswordProtect.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ChangePasswordProtect.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Stays null when no reply has been deserialized.
		/// </summary>
		public ChangePasswordProtectRes oRes;

		public ChangePasswordProtectArg oArg = new ChangePasswordProtectArg();
	}
}
