/*
 * Message whose BigMeleePointOutLookNtf body is written and read through protobuf-net under the
 * type number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_BigMeleePointOutLookNtf : Protocol
	{
		public BigMeleePointOutLookNtf Data = new BigMeleePointOutLookNtf();

		public override uint GetProtoType()
		{
			return 49005u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BigMeleePointOutLookNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Any reference held to the earlier Data keeps its old values after this.
			this.Data = Serializer.Deserialize<BigMeleePointOutLookNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
