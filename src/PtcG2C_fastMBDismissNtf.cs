/*
 * Holds one fastMBDismissNtfData message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_fastMBDismissNtf : Protocol
	{
		public fastMBDismissNtfData Data = new fastMBDismissNtfData();

		public override uint GetProtoType()
		{
			return 49106u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<fastMBDismissNtfData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<fastMBDismissNtfData>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
