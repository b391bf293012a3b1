/*
 * Holds one WordNotify message in Data and reads or writes it with protobuf-net; Process does
 * nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_WordNotify : Protocol
	{
		public WordNotify Data = new WordNotify();

		public override uint GetProtoType()
		{
			return 49104u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<WordNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<WordNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
