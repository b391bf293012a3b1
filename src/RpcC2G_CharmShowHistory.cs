/*
 * Sends an EmptyData argument through protobuf-net, decodes the reply into CharmShowHistoryRes,
 * and hands both to Process_RpcC2G_CharmShowHistory.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_CharmShowHistory : Rpc
	{
		public EmptyData oArg = new EmptyData();
		/// <summary>
		/// Null until DeSerialize assigns it; OnTimeout never reads it, since no reply arrived.
		/// </summary>
		public CharmShowHistoryRes oRes = null;

		public override uint GetRpcType()
		{
			return 53174u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EmptyData>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<CharmShowHistoryRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_CharmShowHistory.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_CharmShowHistory.OnTimeout(this.oArg);
		}
	}
}
