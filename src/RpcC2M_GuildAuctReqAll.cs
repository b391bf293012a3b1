/*
 * Sends a GuildAuctReqArg and decodes a GuildAuctReqRes. Both go to Process_RpcC2M_GuildAuctReqAll
 * on reply, and only the argument goes there on timeout.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GuildAuctReqAll : Rpc
	{
		/// <summary>
		/// Created here, so Serialize has an object even if the caller sets no field.
		/// </summary>
		public GuildAuctReqArg oArg = new GuildAuctReqArg();

		public GuildAuctReqRes oRes = null;

		public override uint GetRpcType()
		{
			return 70506u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildAuctReqArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GuildAuctReqRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GuildAuctReqAll.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GuildAuctReqAll.OnTimeout(this.oArg);
		}
	}
}
