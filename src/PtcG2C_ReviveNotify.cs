/*
 * Pairs type code 49075 with a ReviveNotify that protobuf-net serialises; decoded messages go into
 * Data and Process ignores them.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReviveNotify : Protocol
	{
		public ReviveNotify Data = new ReviveNotify();

		public override uint GetProtoType()
		{
			return 49075u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Position ends after the written bytes; rewind before reading the stream back.
			Serializer.Serialize<ReviveNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ReviveNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
