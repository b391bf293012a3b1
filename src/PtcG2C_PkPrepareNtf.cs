/*
 * Encodes and decodes a PkPrepareNtf with protobuf-net under type code 49062; Process is empty,
 * leaving the decoded payload in Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PkPrepareNtf : Protocol
	{
		public PkPrepareNtf Data = new PkPrepareNtf();

		public override uint GetProtoType()
		{
			return 49062u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PkPrepareNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads to the end of the stream, so the buffer should hold just this message.
			this.Data = Serializer.Deserialize<PkPrepareNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
