/*
 * Pairs the jade seal info request with its reply. Both are protobuf-net encoded, and results and
 * timeouts go to Process_RpcC2G_GetJadeSealAllInfo.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_GetJadeSealAllInfo : Rpc
	{
		public GetJadeSealAllInfoArg oArg = new GetJadeSealAllInfoArg();
		/// <summary>
		/// Left null until DeSerialize reads the reply stream.
		/// </summary>
		public GetJadeSealAllInfoRes oRes;

		public override uint GetRpcType(){return 0x0F45;//3909;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GetJadeSealAllInfoArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetJadeSealAllInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetJadeSealAllInfo.OnReply(oArg, oRes);
		}

		/// <summary>
		/// Ignores args and hands the handler the request object this instance holds.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetJadeSealAllInfo.OnTimeout(oArg);
		}
	}
}
