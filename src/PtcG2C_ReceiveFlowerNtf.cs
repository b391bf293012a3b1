/*
 * Carries a ReceiveFlowerNtf for type code 49072, encoded and decoded by protobuf-net; Process has
 * an empty body.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReceiveFlowerNtf : Protocol
	{
		public ReceiveFlowerNtf Data = new ReceiveFlowerNtf();

		public override uint GetProtoType()
		{
			return 49072u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReceiveFlowerNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads until the stream ends, so trailing bytes would be parsed as fields.
			this.Data = Serializer.Deserialize<ReceiveFlowerNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
