/*
 * Wraps a TeamInviteNotify tagged with type code 49093, converted by protobuf-net; Process is a
 * no-op after decoding.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_TeamInviteNotify : Protocol
	{
		public TeamInviteNotify Data = new TeamInviteNotify();

		public override uint GetProtoType()
		{
			return 49093u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TeamInviteNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// A new object replaces Data on each call; old references keep the previous values.
			this.Data = Serializer.Deserialize<TeamInviteNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
