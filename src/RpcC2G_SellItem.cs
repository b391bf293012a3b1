/*
 * Sends a SellItemArg and decodes a SellItemRes. Both go to Process_RpcC2G_SellItem on reply, and
 * only the argument goes there on timeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_SellItem : Rpc
	{
		public SellItemArg oArg = new SellItemArg();

		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public SellItemRes oRes = null;

		public override uint GetRpcType()
		{
			return 71701u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SellItemArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<SellItemRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SellItem.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SellItem.OnTimeout(this.oArg);
		}
	}
}
