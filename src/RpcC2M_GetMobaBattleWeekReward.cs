/*
 * Weekly moba reward call: oArg is serialized out, the reply is decoded into oRes, and Process or
 * OnTimeout pass the request on to the handler class.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2M_GetMobaBattleWeekReward : Rpc{

		public GetMobaBattleWeekRewardArg oArg = new GetMobaBattleWeekRewardArg();
		/// <summary>
		/// Null until DeSerialize runs; the handler tests for this.
		/// </summary>
		public GetMobaBattleWeekRewardRes oRes = null;

		public override uint GetRpcType()
		{
			return 55678;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetMobaBattleWeekRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetMobaBattleWeekReward.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The timeout handler gets the stored oArg, not args.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetMobaBattleWeekReward.OnTimeout(oArg);
		}
	}
}
