/*
 * Sends a CharmShowLikeArg and decodes a CharmShowPkRes for Process_RpcC2M_CharmShowLike.
 * RpcC2G_CharmShowLikeNew uses the same two messages under a different type id.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_CharmShowLike : Rpc
	{
		public CharmShowLikeArg oArg = new CharmShowLikeArg();

		/// <summary>
		/// Null until DeSerialize decodes the reply.
		/// </summary>
		public CharmShowPkRes oRes = null;

		public override uint GetRpcType()
		{
			return 48499u;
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
		/// base.Process runs before the handler sees the reply.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CharmShowLike.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CharmShowLike.OnTimeout(this.oArg);
		}
	}
}
