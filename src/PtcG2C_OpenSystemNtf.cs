/*
 * Serialises an OpenSystemNtf through protobuf-net for type code 49059; incoming instances land in
 * Data, which Process does not read.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_OpenSystemNtf : Protocol
	{
		public OpenSystemNtf Data = new OpenSystemNtf();

		public override uint GetProtoType()
		{
			return 49059u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<OpenSystemNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Swaps in a new object, so a reference taken to Data earlier still shows old values.
			this.Data = Serializer.Deserialize<OpenSystemNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
