/*
 * Holds one SpriteStateChangeNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_SpriteStateChangeNtf : Protocol
	{
		public SpriteStateChangeNtf Data = new SpriteStateChangeNtf();

		public override uint GetProtoType()
		{
			return 49128u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SpriteStateChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<SpriteStateChangeNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
