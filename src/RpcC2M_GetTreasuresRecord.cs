/*
 * Wraps the treasures record call. oArg is written as protobuf, and DeSerialize sets oRes from the
 * reply, which is null before that. Process runs base handling first, then forwards the request
 * and reply, so the handler can read oArg.op; a timeout forwards oArg only.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_GetTreasuresRecord : Rpc
	{
		public GetTreasuresRecordRes oRes = null;
		public GetTreasuresRecordArg oArg = new GetTreasuresRecordArg();
		public override uint GetRpcType()
		{
			return 33207u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<GetTreasuresRecordArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<GetTreasuresRecordRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetTreasuresRecord.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetTreasuresRecord.OnTimeout(oArg);
		}
	}
}
