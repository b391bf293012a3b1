/*
 * Carries a HorseAwardAllNtf payload. protobuf-net encodes Data into the stream or decodes a new
 * Data from it, and Process returns at once without using it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HorseAwardAllNtf : Protocol
	{
		public HorseAwardAllNtf Data = new HorseAwardAllNtf();

		public override uint GetProtoType()
		{
			return 49034u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseAwardAllNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HorseAwardAllNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
