/*
 * Pairs an outgoing BattlePassTakeTaskRewardArg with its BattlePassTakeTaskRewardRes reply, both
 * read and written with protobuf-net; Process runs the base step, then hands both to
 * Process_RpcC2G_BattlePassTakeTaskReward.OnReply, while OnTimeout hands over only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_BattlePassTakeTaskReward : Rpc
	{
		/// <summary>
		/// Has no initializer, so it is null until DeSerialize reads a reply.
		/// </summary>
		public TALNEVEX.BattlePassTakeTaskRewardRes oRes;
		public TALNEVEX.BattlePassTakeTaskRewardArg oArg = new TALNEVEX.BattlePassTakeTaskRewardArg();

		public override uint GetRpcType()
		{
			return 28844u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BattlePassTakeTaskRewardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.BattlePassTakeTaskRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BattlePassTakeTaskReward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			// The args value is not passed on; only the original argument reaches the handler.
			Process_RpcC2G_BattlePassTakeTaskReward.OnTimeout(this.oArg);
		}
	}
}
