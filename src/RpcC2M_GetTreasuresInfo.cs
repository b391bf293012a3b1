/*
 * Carries the treasures info call. oArg is protobuf-encoded under its fixed type id, and the
 * decoded reply lands in oRes, which is null until a reply is read. Process runs base handling and
 * then the reply handler with both; OnTimeout passes just oArg.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_GetTreasuresInfo : Rpc
	{
		public GetTreasuresInfoRes oRes = null;
		public GetTreasuresInfoArg oArg = new GetTreasuresInfoArg();
		public override uint GetRpcType()
		{
			return 41031u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<GetTreasuresInfoArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<GetTreasuresInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetTreasuresInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetTreasuresInfo.OnTimeout(oArg);
		}
	}
}
