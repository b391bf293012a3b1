/*
 * Pairs an outgoing BattlePassBuyPassArg with its BattlePassBuyPassRes reply, both read and
 * written with protobuf-net; Process runs the base step, then hands both to
 * Process_RpcC2G_BattlePassBuyPass.OnReply, while OnTimeout hands over only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_BattlePassBuyPass : Rpc
	{
		/// <summary>
		/// Has no initializer, so it is null until DeSerialize reads a reply.
		/// </summary>
		public TALNEVEX.BattlePassBuyPassRes oRes;
		public TALNEVEX.BattlePassBuyPassArg oArg = new TALNEVEX.BattlePassBuyPassArg();

		public override uint GetRpcType()
		{
			return 28846u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BattlePassBuyPassArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.BattlePassBuyPassRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BattlePassBuyPass.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_BattlePassBuyPass.OnTimeout(this.oArg);
		}
	}
}
