/*
 * Handles the wire format of a FlowerRainNtf. The stream methods convert Data with protobuf-net
 * and GetProtoType names its id. Process returns immediately, so the message has no effect through
 * this class.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FlowerRainNtf : Protocol
	{
		public FlowerRainNtf Data = new FlowerRainNtf();

		public override uint GetProtoType()
		{
			return 49021u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FlowerRainNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FlowerRainNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
