/*
 * Wraps one call. Serialize writes GetGuildCampPartyExchangeInfoArg with protobuf-net, DeSerialize
 * builds GetGuildCampPartyExchangeInfoRes from the reply, and Process forwards the pair to its
 * handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_GetGuildCampPartyExchangeInfo : Rpc
	{
		public GetGuildCampPartyExchangeInfoArg oArg = new GetGuildCampPartyExchangeInfoArg();

		public GetGuildCampPartyExchangeInfoRes oRes = null;

		public override uint GetRpcType()
		{
			return 70504u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetGuildCampPartyExchangeInfoArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetGuildCampPartyExchangeInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetGuildCampPartyExchangeInfo.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// On timeout the handler receives only oArg; the args parameter is not passed on.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetGuildCampPartyExchangeInfo.OnTimeout(this.oArg);
		}
	}
}
