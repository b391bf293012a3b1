/*
 * Pairs type code 49056 with a NotifyEnhanceSuit body that protobuf-net writes to and reads from a
 * MemoryStream; nothing happens in Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NotifyEnhanceSuit : Protocol
	{
		public NotifyEnhanceSuit Data = new NotifyEnhanceSuit();

		public override uint GetProtoType()
		{
			return 49056u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes starting at the stream's current position.
			Serializer.Serialize<NotifyEnhanceSuit>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<NotifyEnhanceSuit>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
