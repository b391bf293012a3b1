/*
 * Wraps the treasure hunt operation call. oArg is sent as protobuf under its fixed type id, and
 * DeSerialize assigns the decoded reply to oRes, which starts out null. Process does base
 * handling, then calls the reply handler with both; OnTimeout hands over oArg alone.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2M_TreasureHuntOper : Rpc
	{
		public TreasureHuntOperRes oRes = null;
		public TreasureHuntOperArg oArg = new TreasureHuntOperArg();
		public override uint GetRpcType()
		{
			return 60798u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TreasureHuntOperArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TreasureHuntOperRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_TreasureHuntOper.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_TreasureHuntOper.OnTimeout(oArg);
		}
	}
}
