/*
 * Defines the guild bonus left rpc: oArg is serialized with protobuf-net, the reply is
 * deserialized into oRes, and both go to Process_RpcC2G_GetGuildBonusLeft after base processing.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_GetGuildBonusLeft : Rpc
	{
		public GetGuildBonusLeftArg oArg = new GetGuildBonusLeftArg();
		/// <summary>
		/// Null until DeSerialize assigns it; the reply handler shows ERR_FAILED when it is still
		/// null.
		/// </summary>
		public GetGuildBonusLeftRes oRes;

		public override uint GetRpcType()
		{
			return 9967u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetGuildBonusLeftArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetGuildBonusLeftRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetGuildBonusLeft.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetGuildBonusLeft.OnTimeout(oArg);
		}
	}
}
