/*
 * Password protection state request: oArg is serialized with protobuf and the reply decoded into
 * oRes; Process runs the base Process before calling the reply handler with both, and a timeout
 * passes only oArg on.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_SetPasswrodProtectState : Rpc
	{
		public RpcC2G_SetPasswrodProtectState()
		{
		}

		public override uint GetRpcType()
		{
			return 22953u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SetPasswrodProtectStateArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<SetPasswrodProtectStateRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetPasswrodProtectState.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetPasswrodProtectState.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until a reply has been read from the stream.
		/// </summary>
		public SetPasswrodProtectStateRes oRes;

		public SetPasswrodProtectStateArg oArg = new SetPasswrodProtectStateArg();
	}
}
