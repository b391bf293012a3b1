/*
 * Message whose BigMeleePointNtf body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_BigMeleePointNtf : Protocol
	{
		public BigMeleePointNtf Data = new BigMeleePointNtf();

		public override uint GetProtoType()
		{
			return 49004u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BigMeleePointNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Decoding creates a fresh BigMeleePointNtf and replaces Data with it.
			this.Data = Serializer.Deserialize<BigMeleePointNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
