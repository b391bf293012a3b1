/*
 * Encodes and decodes a PlayDiceNtf through protobuf-net for type code 49065; decoding fills Data
 * and Process is a no-op.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PlayDiceNtf : Protocol
	{
		public PlayDiceNtf Data = new PlayDiceNtf();

		public override uint GetProtoType()
		{
			return 49065u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Leaves the stream positioned after the written bytes; rewind it before reading back.
			Serializer.Serialize<PlayDiceNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PlayDiceNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
