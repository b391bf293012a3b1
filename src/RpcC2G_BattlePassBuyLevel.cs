/*
 * Pairs an outgoing BattlePassBuyLevelArg with its BattlePassBuyLevelRes reply, both read and
 * written with protobuf-net; Process runs the base step, then hands both to
 * Process_RpcC2G_BattlePassBuyLevel.OnReply, while OnTimeout hands over only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_BattlePassBuyLevel : Rpc
	{
		/// <summary>
		/// Has no initializer, so it is null until DeSerialize reads a reply.
		/// </summary>
		public TALNEVEX.BattlePassBuyLevelRes oRes;
		public TALNEVEX.BattlePassBuyLevelArg oArg = new TALNEVEX.BattlePassBuyLevelArg();

		public override uint GetRpcType()
		{
			return 28845u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BattlePassBuyLevelArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.BattlePassBuyLevelRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BattlePassBuyLevel.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_BattlePassBuyLevel.OnTimeout(this.oArg);
		}
	}
}
