/*
 * Pairs a rift first-pass reward request with its reply. Both are protobuf-net encoded, and
 * results go to Process_RpcC2G_RiftFirstPassReward.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_RiftFirstPassReward : Rpc
	{
		/// <summary>
		/// The reply handler reads opType and floor from this object, so callers set them before
		/// sending.
		/// </summary>
		public RiftFirstPassRewardArg oArg = new RiftFirstPassRewardArg();
		public RiftFirstPassRewardRes oRes;

		public override uint GetRpcType(){return 0xF6AE;//63150;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<RiftFirstPassRewardArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<RiftFirstPassRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			// oRes may be null here; the handler checks for that before using it.
			Process_RpcC2G_RiftFirstPassReward.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_RiftFirstPassReward.OnTimeout(oArg);
		}
	}
}
