/*
 * Request wrapper for goddess trial rewards. oArg is encoded to go out, the reply is decoded into
 * oRes, and Process runs the base Rpc step first and then passes both objects to
 * Process_RpcC2G_GetGoddessTrialRewards.OnReply. OnTimeout forwards only oArg and ignores its own
 * args parameter.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_GetGoddessTrialRewards : Rpc
	{
		public GetGoddessTrialRewardsArg oArg = new GetGoddessTrialRewardsArg();

		/// <summary>
		/// Starts empty and is replaced when DeSerialize runs, so OnReply sees the decoded reply.
		/// </summary>
		public GetGoddessTrialRewardsRes oRes = new GetGoddessTrialRewardsRes();

		public override uint GetRpcType()
		{
			return 41420u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetGoddessTrialRewardsArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetGoddessTrialRewardsRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetGoddessTrialRewards.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetGoddessTrialRewards.OnTimeout(this.oArg);
		}
	}
}
