/*
 * Pairs a CampDuelActivityOperationArg request with its reply type. Both are protobuf-net encoded,
 * and results and timeouts go to Process_RpcC2G_CampDuelActivityOperation.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_CampDuelActivityOperation : Rpc
	{
		public CampDuelActivityOperationArg oArg = new CampDuelActivityOperationArg();
		/// <summary>
		/// Null until DeSerialize runs, so Process relies on a reply having been decoded first.
		/// </summary>
		public CampDuelActivityOperationRes oRes;

		public override uint GetRpcType(){return 0x519E;//20894;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<CampDuelActivityOperationArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<CampDuelActivityOperationRes>(stream);
		}

		public override void Process()
		{
			// The base Rpc step runs before the reply handler is called.
			base.Process();
			Process_RpcC2G_CampDuelActivityOperation.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_CampDuelActivityOperation.OnTimeout(oArg);
		}
	}
}
