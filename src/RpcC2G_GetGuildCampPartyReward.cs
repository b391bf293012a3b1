/*
 * Sends a GetGuildCampPartyRewardArg and turns the reply into a GetGuildCampPartyRewardRes for
 * Process_RpcC2G_GetGuildCampPartyReward.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_GetGuildCampPartyReward : Rpc
	{
		public GetGuildCampPartyRewardArg oArg = new GetGuildCampPartyRewardArg();

		/// <summary>
		/// Null until DeSerialize assigns it; Process forwards it to the handler without a null
		/// check.
		/// </summary>
		public GetGuildCampPartyRewardRes oRes = null;

		public override uint GetRpcType()
		{
			// The id is a constant, so every instance reports the same value.
			return 70505u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetGuildCampPartyRewardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetGuildCampPartyRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetGuildCampPartyReward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetGuildCampPartyReward.OnTimeout(this.oArg);
		}
	}
}
