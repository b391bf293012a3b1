/*
 * Sends a CharmShowLikeArg and decodes a CharmShowPkRes reply. It uses the same two message types
 * as RpcC2M_CharmShowLike, but has its own fixed type id and handler class.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_CharmShowLikeNew : Rpc
	{
		public CharmShowLikeArg oArg = new CharmShowLikeArg();
		public CharmShowPkRes oRes = null;

		public override uint GetRpcType()
		{
			return 53176u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<CharmShowLikeArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<CharmShowPkRes>(stream);
		}

		/// <summary>
		/// base.Process runs before the handler is called with the argument and the decoded reply.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_CharmShowLikeNew.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_CharmShowLikeNew.OnTimeout(this.oArg);
		}
	}
}
