/*
 * Big melee rank query call: oArg, including the count that the handler later routes on, is
 * serialized out, and the reply is decoded into oRes.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2M_QueryBigMeleeRank : Rpc
	{
		/// <summary>
		/// Its count decides which document receives the reply.
		/// </summary>
		public QueryMayhemRankArg oArg = new QueryMayhemRankArg();
		/// <summary>
		/// Null until DeSerialize runs; the handler checks this first.
		/// </summary>
		public QueryMayhemRankRes oRes = null;

		public override uint GetRpcType()
		{
			return 33332;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<QueryMayhemRankRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_QueryBigMeleeRank.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_QueryBigMeleeRank.OnTimeout(oArg);
		}
	}
}
