using TALNEVEX;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// Generic leaderboard query. The reply's RankType picks which game mode's document receives
	/// it, so one message serves many screens.
	/// </summary>
	internal class RpcC2M_ClientQueryRankListNtf : Rpc
	{
		public TALNEVEX.ClientQueryRankListArg oArg = new TALNEVEX.ClientQueryRankListArg();

		/// <summary>
		/// No default reply object: oRes stays null until DeSerialize runs, which is why OnReply
		/// checks it.
		/// </summary>
		public TALNEVEX.ClientQueryRankListRes oRes;
		public RpcC2M_ClientQueryRankListNtf()
		{
		}
		public override uint GetRpcType()
		{
			return 39913u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ClientQueryRankListArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.ClientQueryRankListRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ClientQueryRankListNtf.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ClientQueryRankListNtf.OnTimeout(this.oArg);
		}
	}
}
