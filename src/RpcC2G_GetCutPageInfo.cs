/*
 * Cut page info request: oArg is written with protobuf and the reply is read into oRes; Process
 * calls the base Process before its reply handler, and a timeout passes only oArg on.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_GetCutPageInfo : Rpc
	{
		public RpcC2G_GetCutPageInfo()
		{
		}

		public override uint GetRpcType()
		{
			return 54458u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetCutPageInfoArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetCutPageInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetCutPageInfo.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetCutPageInfo.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Holds null until a reply is deserialized.
		/// </summary>
		public GetCutPageInfoRes oRes;

		public GetCutPageInfoArg oArg = new GetCutPageInfoArg();
	}
}
