/*
 * Defines the hero battle game record rpc: oArg is serialized on send, the reply is deserialized
 * into oRes, and Process and OnTimeout forward to Process_RpcC2G_GetHeroBattleGameRecord.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_GetHeroBattleGameRecord : Rpc
	{
		public GetHeroBattleGameRecordArg oArg = new GetHeroBattleGameRecordArg();
		public GetHeroBattleGameRecordRes oRes;

		public override uint GetRpcType()
		{
			return 41057u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetHeroBattleGameRecordArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetHeroBattleGameRecordRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			// Called after base.Process(), passing the request argument together with the
			// deserialized result.
			Process_RpcC2G_GetHeroBattleGameRecord.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetHeroBattleGameRecord.OnTimeout(oArg);
		}
	}
}
