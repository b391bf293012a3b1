/*
 * Sends a GetGuildWageRewardArg and decodes the reply as GetGuildWageReward, a type without the
 * Res suffix, for Process_RpcC2M_GetGuildWageReward.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_GetGuildWageReward : Rpc
	{
		/// <summary>
		/// Typed GetGuildWageReward to match the generic argument in DeSerialize; changing one
		/// without the other fails to compile.
		/// </summary>
		public TALNEVEX.GetGuildWageReward oRes = null;

		public TALNEVEX.GetGuildWageRewardArg oArg = new TALNEVEX.GetGuildWageRewardArg();

		public override uint GetRpcType()
		{
			return 61002u;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetGuildWageReward>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetGuildWageReward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetGuildWageReward.OnTimeout(this.oArg);
		}
	}
}
