/*
 * Wraps GardenPlantEventNotice for transport. Data starts as an empty instance and the stream
 * methods are one-line protobuf-net calls. Process does not consult the decoded notice at all.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GardenPlantEventNotice : Protocol
	{
		public GardenPlantEventNotice Data = new GardenPlantEventNotice();

		public override uint GetProtoType()
		{
			return 49024u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GardenPlantEventNotice>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GardenPlantEventNotice>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
