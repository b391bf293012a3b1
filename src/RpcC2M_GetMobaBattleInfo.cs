/*
 * Moba battle info call: protobuf-net writes oArg and reads the reply into oRes, and both go to
 * the handler class when Process runs.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class RpcC2M_GetMobaBattleInfo : Rpc{

		public GetMobaBattleInfoArg oArg = new GetMobaBattleInfoArg();
		/// <summary>
		/// Remains null until DeSerialize assigns it.
		/// </summary>
		public GetMobaBattleInfoRes oRes = null;

		public override uint GetRpcType()
		{
			return 64051;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetMobaBattleInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetMobaBattleInfo.OnReply(oArg, oRes);
		}

		/// <summary>
		/// Ignores args and forwards the stored oArg to the handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetMobaBattleInfo.OnTimeout(oArg);
		}
	}
}
