/*
 * Binds type code 49090 to a SynAtlasAttr that protobuf-net writes and reads; Process performs no
 * work.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SynAtlasAttr : Protocol
	{
		public SynAtlasAttr Data = new SynAtlasAttr();

		public override uint GetProtoType()
		{
			return 49090u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SynAtlasAttr>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with the decoded object instead of merging into it.
			this.Data = Serializer.Deserialize<SynAtlasAttr>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
