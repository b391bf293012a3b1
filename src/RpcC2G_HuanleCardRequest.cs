/*
 * Wraps the Huanle card request call. oArg is serialised as a protobuf message under a fixed type
 * id, and the reply is decoded into oRes, which stays null until then. Process runs base handling,
 * then passes both to the matching handler; a timeout passes only oArg.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2G_HuanleCardRequest : Rpc
	{
		public HuanleCardRequestRes oRes = null;
		public HuanleCardRequestArg oArg = new HuanleCardRequestArg();
		public override uint GetRpcType()
		{
			return 12014u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<HuanleCardRequestArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<HuanleCardRequestRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_HuanleCardRequest.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_HuanleCardRequest.OnTimeout(oArg);
		}
	}
}
