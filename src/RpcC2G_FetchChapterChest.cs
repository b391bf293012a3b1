/*
 * Wraps the chapter chest fetch call. Keeping oArg after Serialize lets the reply handler read the
 * chapter and chest ids that were sent, because it takes them from the argument and not from the
 * reply.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_FetchChapterChest : Rpc
	{
		public TALNEVEX.FetchChapterChestArg oArg = new TALNEVEX.FetchChapterChestArg();

		public TALNEVEX.FetchChapterChestRes oRes = new TALNEVEX.FetchChapterChestRes();

		public override uint GetRpcType()
		{
			return 21099U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.FetchChapterChestArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.FetchChapterChestRes>(stream);
		}

		public override void Process()
		{
			// Base Rpc processing runs first; then the reply handler sees oArg and the oRes that
			// DeSerialize set.
			base.Process();
			Process_RpcC2G_FetchChapterChest.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_FetchChapterChest.OnTimeout(this.oArg);
		}
	}
}
