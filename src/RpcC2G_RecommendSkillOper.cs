/*
 * Sends a RecommendSkillOperArg and decodes a RecommendSkillOperRes. The pair goes to
 * Process_RpcC2G_RecommendSkillOper.OnReply, or only the argument goes to OnTimeout when no reply
 * arrives.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_RecommendSkillOper : Rpc
	{
		public RecommendSkillOperArg oArg = new RecommendSkillOperArg();

		public RecommendSkillOperRes oRes = null;

		public override uint GetRpcType()
		{
			return 57731u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RecommendSkillOperArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces oRes with a new object built from the stream, so nothing from an earlier
			// reply survives.
			this.oRes = Serializer.Deserialize<RecommendSkillOperRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_RecommendSkillOper.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_RecommendSkillOper.OnTimeout(this.oArg);
		}
	}
}
