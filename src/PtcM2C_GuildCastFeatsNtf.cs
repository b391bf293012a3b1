/*
 * Holds one GuildCastFeatsNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_GuildCastFeatsNtf : Protocol
	{
		public GuildCastFeatsNtf Data = new GuildCastFeatsNtf();

		public override uint GetProtoType()
		{
			return 49113u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildCastFeatsNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<GuildCastFeatsNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
