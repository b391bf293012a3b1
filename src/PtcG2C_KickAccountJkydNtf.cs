/*
 * Encodes KickAccountJkydNtf from Data and decodes it into Data with protobuf-net, under the fixed
 * id from GetProtoType. Process does nothing, so the decoded payload goes unused.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_KickAccountJkydNtf : Protocol
	{
		public KickAccountJkydNtf Data = new KickAccountJkydNtf();

		public override uint GetProtoType()
		{
			return 49041u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<KickAccountJkydNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<KickAccountJkydNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
