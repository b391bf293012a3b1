/*
 * Holds one SkyCraftEliRoomNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_SkyCraftEliRoomNtf : Protocol
	{
		public SkyCraftEliRoomNtf Data = new SkyCraftEliRoomNtf();

		public override uint GetProtoType()
		{
			return 49126u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SkyCraftEliRoomNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<SkyCraftEliRoomNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
