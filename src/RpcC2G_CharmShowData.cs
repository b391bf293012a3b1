/*
 * Sends an EmptyData argument and receives a CharmShowData reply, both through protobuf-net;
 * Process runs the base step, then hands both to Process_RpcC2G_CharmShowData.OnReply, while
 * OnTimeout hands over only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_CharmShowData : Rpc
	{
		public EmptyData oArg = new EmptyData();
		/// <summary>
		/// Stays null until DeSerialize reads a reply.
		/// </summary>
		public CharmShowData oRes = null;

		public override uint GetRpcType()
		{
			return 53173u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EmptyData>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<CharmShowData>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_CharmShowData.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_CharmShowData.OnTimeout(this.oArg);
		}
	}
}
