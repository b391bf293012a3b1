/*
 * Sends the CharmShowOutLook that the caller fills in oArg, and decodes the ErrorInfo reply for
 * Process_RpcC2G_CharmShowSet.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_CharmShowSet : Rpc
	{
		public ErrorInfo oRes = null;
		/// <summary>
		/// Created here, so Serialize has an object to write even if the caller sets nothing.
		/// </summary>
		public CharmShowOutLook oArg = new CharmShowOutLook();

		public override uint GetRpcType()
		{
			return 52817u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<CharmShowOutLook>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<ErrorInfo>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_CharmShowSet.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_CharmShowSet.OnTimeout(this.oArg);
		}
	}
}
