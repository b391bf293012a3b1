/*
 * Sends a GoldClickArg, then replaces oRes with the decoded GoldClickRes before Process hands both
 * to Process_RpcC2G_GoldClick.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_GoldClick : Rpc
	{
		public GoldClickArg oArg = new GoldClickArg();
		/// <summary>
		/// Unlike the sibling wrappers, this starts as an empty GoldClickRes rather than null.
		/// DeSerialize then discards it by assigning a new instance.
		/// </summary>
		public GoldClickRes oRes = new GoldClickRes();

		public override uint GetRpcType()
		{
			return 49421u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GoldClickArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GoldClickRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GoldClick.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GoldClick.OnTimeout(this.oArg);
		}
	}
}
