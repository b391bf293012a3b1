/*
 * Pairs the take-off-all-jade request with its reply. Both are protobuf-net encoded, and results
 * and timeouts go to Process_RpcC2G_TakeOffAllJadeNew.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_TakeOffAllJadeNew : Rpc
	{
		public TakeOffAllJadeNewArg oArg = new TakeOffAllJadeNewArg();
		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public TakeOffAllJadeNewRes oRes;

		public override uint GetRpcType(){return 0x7D16;//32022;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TakeOffAllJadeNewArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TakeOffAllJadeNewRes>(stream);
		}

		public override void Process()
		{
			// The base Rpc processing runs first, then the reply handler.
			base.Process();
			Process_RpcC2G_TakeOffAllJadeNew.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TakeOffAllJadeNew.OnTimeout(oArg);
		}
	}
}
