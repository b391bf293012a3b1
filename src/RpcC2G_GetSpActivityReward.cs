/*
 * Sends a GetSpActivityRewardArg and decodes a GetSpActivityRewardRes, routing both to
 * Process_RpcC2G_GetSpActivityReward. On timeout it routes only the argument there.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	// Claims the reward of a special activity task.
	internal class RpcC2G_GetSpActivityReward : Rpc
	{
		/// <summary>
		/// Field order here does not affect what is sent, since Serialize writes only oArg.
		/// </summary>
		public GetSpActivityRewardRes oRes = null;

		public GetSpActivityRewardArg oArg = new GetSpActivityRewardArg();

		public override uint GetRpcType()
		{
			return 70201u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetSpActivityRewardArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetSpActivityRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetSpActivityReward.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetSpActivityReward.OnTimeout(this.oArg);
		}
	}
}
