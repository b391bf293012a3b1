/*
 * Carries a ChatNotifyG2C message. Serialize and DeSerialize move Data through protobuf-net, and
 * GetProtoType reports a fixed id. Process leaves the decoded Data unused.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ChatNotifyG2C : Protocol
	{
		public ChatNotifyG2C Data = new ChatNotifyG2C();

		public override uint GetProtoType()
		{
			return 49009u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChatNotifyG2C>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ChatNotifyG2C>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
