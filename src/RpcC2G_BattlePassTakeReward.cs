/*
 * Pairs an outgoing BattlePassTakeRewardArg with its BattlePassTakeRewardRes reply, both read and
 * written with protobuf-net; Process runs the base step, then hands both to
 * Process_RpcC2G_BattlePassTakeReward.OnReply, while OnTimeout hands over only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_BattlePassTakeReward : Rpc
	{
		/// <summary>
		/// Has no initializer, so it is null until DeSerialize reads a reply.
		/// </summary>
		public TALNEVEX.BattlePassTakeRewardRes oRes;
		public TALNEVEX.BattlePassTakeRewardArg oArg = new TALNEVEX.BattlePassTakeRewardArg();

		public override uint GetRpcType()
		{
			return 28843u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BattlePassTakeRewardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.BattlePassTakeRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BattlePassTakeReward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_BattlePassTakeReward.OnTimeout(this.oArg);
		}
	}
}
