/*
 * Carries the close treasures window call. Serialize writes oArg as protobuf, and DeSerialize
 * replaces the initially null oRes with the decoded reply. Process calls base processing before
 * forwarding both to the reply handler; on timeout only the request argument is passed on.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_CloseTreasuresWindow : Rpc
	{
		public CloseTreasuresWindowRes oRes = null;
		public CloseTreasuresWindowArg oArg = new CloseTreasuresWindowArg();
		public override uint GetRpcType()
		{
			return 56626u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<CloseTreasuresWindowArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<CloseTreasuresWindowRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CloseTreasuresWindow.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CloseTreasuresWindow.OnTimeout(oArg);
		}
	}
}
