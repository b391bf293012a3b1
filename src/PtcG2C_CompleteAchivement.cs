/*
 * Frames a CompleteAchivement message. GetProtoType gives its wire id, and the protobuf-net calls
 * convert Data to and from the stream. Process ignores whatever DeSerialize produced.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_CompleteAchivement : Protocol
	{
		public CompleteAchivement Data = new CompleteAchivement();

		public override uint GetProtoType()
		{
			return 49011u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<CompleteAchivement>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<CompleteAchivement>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
