/*
 * Request object that asks for all wedding info. oArg is serialized out and the reply is decoded
 * into oRes. Replies and timeouts are forwarded to the static handler with the same name suffix.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_GetAllWeddingInfo : Rpc
	{
		/// <summary>
		/// Null until a reply is deserialized; the handler treats null as a failed request.
		/// </summary>
		public TALNEVEX.GetAllWeddingInfoRes oRes;
		public TALNEVEX.GetAllWeddingInfoArg oArg = new TALNEVEX.GetAllWeddingInfoArg();

		public override uint GetRpcType()
		{
			return 30155u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetAllWeddingInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetAllWeddingInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetAllWeddingInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetAllWeddingInfo.OnTimeout(oArg);
		}
	}
}
