/*
 * Wraps the shadow cat operation call. oArg goes out as protobuf under its fixed type id, and
 * DeSerialize fills oRes, which is null before that. Process runs the base step first, then hands
 * oArg and oRes to the reply handler; OnTimeout forwards oArg alone.
 */
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	internal class RpcC2G_ShadowCatOperation : Rpc
	{
		public ShadowCatOperationRes oRes = null;
		public ShadowCatOperationArg oArg = new ShadowCatOperationArg();
		public override uint GetRpcType()
		{
			return 47690u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<ShadowCatOperationArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<ShadowCatOperationRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ShadowCatOperation.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ShadowCatOperation.OnTimeout(oArg);
		}
	}
}
