/*
 * Writes MilitaryrankNtf payloads from Data or reads them into a fresh Data with protobuf-net,
 * identified by GetProtoType. Process is empty and never consults them.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MilitaryrankNtf : Protocol
	{
		public MilitaryrankNtf Data = new MilitaryrankNtf();

		public override uint GetProtoType()
		{
			return 49048u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MilitaryrankNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<MilitaryrankNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
