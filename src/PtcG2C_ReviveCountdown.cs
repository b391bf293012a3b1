/*
 * Wraps a ReviveCountdown payload under type code 49074, converted by protobuf-net; Process is a
 * no-op after decoding into Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReviveCountdown : Protocol
	{
		public ReviveCountdown Data = new ReviveCountdown();

		public override uint GetProtoType()
		{
			return 49074u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReviveCountdown>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data outright; values set on the old instance are lost.
			this.Data = Serializer.Deserialize<ReviveCountdown>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
